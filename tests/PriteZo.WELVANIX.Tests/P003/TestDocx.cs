using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

namespace PriteZo.WELVANIX.Tests.P003
{
    /// <summary>Small .docx files made with OpenXML: paragraphs (text and optional style) and content controls (tag, title) holding paragraphs.</summary>
    internal static class TestDocx
    {
        public static Paragraph Para(string PsText, string PsStyle = null) =>
            new Paragraph(PsStyle == null ? null : new ParagraphProperties(new ParagraphStyleId { Val = PsStyle }), new Run(new Text(PsText)));

        public static SdtBlock Control(string PsTag, string PsTitle, params OpenXmlElement[] PobjContent) =>
            new SdtBlock(new SdtProperties(new SdtAlias { Val = PsTitle }, new Tag { Val = PsTag }), new SdtContentBlock(PobjContent));

        public static void Save(string PsPath, params OpenXmlElement[] PobjBody)
        {
            using (var LobjDoc = WordprocessingDocument.Create(PsPath, WordprocessingDocumentType.Document))
                LobjDoc.AddMainDocumentPart().Document = new Document(new Body(PobjBody.ToArray()));
        }
    }
}
