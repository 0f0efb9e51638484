/*
 * Reads wordData XML into instructional-text items with XmlToInstructionalTextList, then checks
 * the text and Word XML that GetInstructionalText and GetInstructionalTextXml build for one tag.
 * WordData holds three GLOSSARY paragraphs, the last a child header titled Terms, and one OTHER
 * paragraph that no lookup here asks for. The static switch IsWordOpenXmlIncluded decides whether
 * the Word XML is read at all.
 */
using System.Linq;
using System.Xml.Linq;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Extensions;
using Xunit;

namespace PriteZo.WELVANIX.Tests.P007
{
    public class InstructionalTextExtensionTests
    {
        // The form ProcessorCreateTechEnabledCpt writes: <wordData><wordPara …><text/><wordOpenXml/></wordPara></wordData>.
        private static XElement Para(string tag, string title, bool childHeader, string text, string parentStyle = null) =>
            new XElement("wordPara",
                new XAttribute("style", "Normal"), new XAttribute("tag", tag), new XAttribute("title", title),
                new XAttribute("isInstructionalText", "yes"), new XAttribute("isChildHeader", childHeader ? "yes" : "no"),
                parentStyle == null ? null : new XAttribute("parentStyle", parentStyle),
                new XElement("text", text), new XElement("wordOpenXml", $"<w:p>{text}</w:p>"));

        /// <summary>
        /// Only the first paragraph carries a parentStyle, so the second one shows the default.
        /// </summary>
        private static readonly XElement WordData = new XElement("wordData",
            Para("GLOSSARY", "Intro", false, "A", "Heading 2"),
            Para("GLOSSARY", "Intro", false, "B"),
            Para("GLOSSARY", "Terms", true, "C"),
            Para("OTHER", "Other", false, "X"));

        [Fact]
        public void XmlToInstructionalTextList_ReadsEachWordParaWithItsFlagsAndDefaultParentStyle()
        {
            var list = WordData.XmlToInstructionalTextList().ToList();

            Assert.Equal(4, list.Count);
            Assert.Equal(("Normal", "GLOSSARY", "Intro", "A", "<w:p>A</w:p>", "Heading 2"),
                (list[0].Style, list[0].Tag, list[0].Title, list[0].ParaText, list[0].WordOpenXml, list[0].ParentStyle));
            // A paragraph without a parentStyle gets Heading 3.
            Assert.Equal("Heading 3", list[1].ParentStyle);
            Assert.True(list[0].IsInstructionalText);
            Assert.Equal(new[] { false, false, true, false }, list.Select(i => i.IsChildHeader));
        }

        [Fact]
        public void XmlToInstructionalTextList_LeavesWordOpenXmlEmptyWhenNotIncluded()
        {
            // The switch is static, so the finally block sets it back to keep other facts from
            // seeing false.
            InstructionalTextExtension.IsWordOpenXmlIncluded = false;
            try
            {
                // The paragraph is rebuilt from Para's attributes with only a text element.
                Assert.All(new XElement("wordData", new XElement("wordPara", Para("T", "t", false, "p").Attributes(), new XElement("text", "p")))
                    .XmlToInstructionalTextList(), i => Assert.Equal("", i.WordOpenXml));
            }
            finally { InstructionalTextExtension.IsWordOpenXmlIncluded = true; }
        }

        [Fact]
        public void GetInstructionalText_JoinsLeadAndChildSectionsIgnoringTagCase()
        {
            var list = WordData.XmlToInstructionalTextList();

            // Intro, the lead title, comes first, then A and B, each after a blank line. The child
            // header adds a tilde line, its title Terms and then C. "glossary" matches GLOSSARY,
            // and OTHER's X is left out.
            Assert.Equal("Intro\r\n\r\nA\r\n\r\nB\r\n\r\n~~~~~~~~~~~~~~~~~~~~~~~\r\nTerms\r\n\r\nC", list.GetInstructionalText("glossary"));
            Assert.Equal("", list.GetInstructionalText("MISSING"));
        }

        [Fact]
        public void GetInstructionalTextXml_WrapsTheTagsWordXmlInOneWordDataElement()
        {
            var list = WordData.XmlToInstructionalTextList();

            // A and B are joined by a blank line, while the child header's C follows B directly.
            // Unlike GetInstructionalText, the lowercase tag finds nothing here, giving an empty
            // wordData element.
            Assert.Equal("<wordData><w:p>A</w:p>\r\n\r\n<w:p>B</w:p><w:p>C</w:p></wordData>", list.GetInstructionalTextXml("GLOSSARY"));
            Assert.Equal("<wordData></wordData>", list.GetInstructionalTextXml("glossary"));
        }
    }
}
