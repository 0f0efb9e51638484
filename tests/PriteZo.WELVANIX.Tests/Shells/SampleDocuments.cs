using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

namespace PriteZo.WELVANIX.Tests.Shells
{
    /// <summary>Small Word files made in code for the authoring windows' jobs.</summary>
    public static class SampleDocuments
    {
        private static int MiId = 100;

        /// <summary>
        /// A library: root controls (one holding a child), a control whose tag asks for its formatted
        /// content, an IT: control (instructional text saved apart), a CPT: variable, and a table.
        /// </summary>
        public static void WriteLibrary(string PsPath) => Write(PsPath, null,
            Control("LIB:Intro", "Introduction", Para("Introduction text.")),
            Control("LIB:Section", "Section One", Para("Section one text."),
                Control("LIB:Section:Child", "Child Item", Para("Child item text."))),
            Control("LIB:Formatted:Safety", "Safety", Para("Safety text.")),
            Control("IT:Safety", "IT:Safety", Para("How to fill in the safety section.")),
            Control("CPT:StudyName", "CPT:Study Name", Para("Study name")),
            new Table(new TableRow(new TableCell(Para("Visit")), new TableCell(Para("Week 1")))));

        /// <summary>
        /// A master CPT: headings matched by content-control titles, each with instructional and body text; its styles
        /// part names the styles as Word writes them (paragraphs give the id, Word shows the name).
        /// </summary>
        public static void WriteMasterCpt(string PsPath) => Write(PsPath,
            new Styles(Style("Heading1", "heading 1"), Style("CPTInstructional", "CPT_Instructional")),
            Para("Title Page"),
            Control("CPT:Objectives", "Objectives", Para("Objectives", "Heading1")),
            Para("Describe the primary objective.", "CPTInstructional"),
            Para("The objective is to measure the effect."),
            Control("CPT:Design", "Study Design", Para("Study Design", "Heading1")),
            Para("Describe the design.", "CPTInstructional"),
            Para("Randomised, double blind."));

        /// <summary>A tech-enabled CPT as Content control list reads it: from "Protocol Synopsis" on, a heading and its hidden text.</summary>
        public static void WriteTechEnabledCpt(string PsPath) => Write(PsPath,
            new Styles(Style("Heading1", "heading 1"), Style("HiddenText", "Hidden Text")),
            Para("Protocol Synopsis"),
            Control("CPT:Objectives", "Objectives", Para("Objectives", "Heading1")),
            Para("Describe the primary objective.", "HiddenText"));

        private static void Write(string PsPath, Styles PobjStyles, params OpenXmlElement[] PobjBlocks)
        {
            using (var LobjDoc = WordprocessingDocument.Create(PsPath, WordprocessingDocumentType.Document))
            {
                LobjDoc.AddMainDocumentPart().Document = new Document(new Body(PobjBlocks));
                if (PobjStyles != null)
                    LobjDoc.MainDocumentPart.AddNewPart<StyleDefinitionsPart>().Styles = PobjStyles;
            }
        }

        private static Style Style(string PsId, string PsName) =>
            new Style(new StyleName { Val = PsName }) { Type = StyleValues.Paragraph, StyleId = PsId };

        private static Paragraph Para(string PsText, string PsStyle = null) => new Paragraph(
            PsStyle == null ? null : new ParagraphProperties(new ParagraphStyleId { Val = PsStyle }), new Run(new Text(PsText)));

        private static SdtBlock Control(string PsTag, string PsTitle, params OpenXmlElement[] PobjContent) => new SdtBlock(
            new SdtProperties(new SdtAlias { Val = PsTitle }, new Tag { Val = PsTag }, new SdtId { Val = MiId++ }),
            new SdtContentBlock(PobjContent));
    }
}
