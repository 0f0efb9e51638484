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
        public static void WriteLibrary(string PsPath) => Write(PsPath,
            Control("LIB:Intro", "Introduction", Para("Introduction text.")),
            Control("LIB:Section", "Section One", Para("Section one text."),
                Control("LIB:Section:Child", "Child Item", Para("Child item text."))),
            Control("LIB:Formatted:Safety", "Safety", Para("Safety text.")),
            Control("IT:Safety", "IT:Safety", Para("How to fill in the safety section.")),
            Control("CPT:StudyName", "CPT:Study Name", Para("Study name")),
            new Table(new TableRow(new TableCell(Para("Visit")), new TableCell(Para("Week 1")))));

        /// <summary>A master CPT: headings matched by content-control titles, each with instructional and body text.</summary>
        public static void WriteMasterCpt(string PsPath) => Write(PsPath,
            Para("Title Page"),
            Control("CPT:Objectives", "Objectives", Para("Objectives", "Heading1")),
            Para("Describe the primary objective.", "CPT_Instructional"),
            Para("The objective is to measure the effect."),
            Control("CPT:Design", "Study Design", Para("Study Design", "Heading1")),
            Para("Describe the design.", "CPT_Instructional"),
            Para("Randomised, double blind."));

        private static void Write(string PsPath, params OpenXmlElement[] PobjBlocks)
        {
            using (var LobjDoc = WordprocessingDocument.Create(PsPath, WordprocessingDocumentType.Document))
            {
                LobjDoc.AddMainDocumentPart().Document = new Document(new Body(PobjBlocks));
            }
        }

        private static Paragraph Para(string PsText, string PsStyle = null) => new Paragraph(
            PsStyle == null ? null : new ParagraphProperties(new ParagraphStyleId { Val = PsStyle }), new Run(new Text(PsText)));

        private static SdtBlock Control(string PsTag, string PsTitle, params OpenXmlElement[] PobjContent) => new SdtBlock(
            new SdtProperties(new SdtAlias { Val = PsTitle }, new Tag { Val = PsTag }, new SdtId { Val = MiId++ }),
            new SdtContentBlock(PobjContent));
    }
}
