/*
 * Paragraph helpers that AddParagraph chains to build a document. AddContentControl wraps text in
 * a titled rich-text content control, or writes plain text when there is no title.
 * SetTextWithStyle writes heading text, maps a few style names onto built-in headings, and then
 * closes the paragraph.
 */
using System;
using System.Linq;
using Microsoft.Office.Interop.Word;
using PriteZo.WELVANIX.Global.Common.Library.Attributes;
using PriteZo.WELVANIX.Global.Common.Library.Extensions;

namespace PriteZo.WELVANIX.Office.Interop.Library.Extensions
{
    [UseCase("020-020-010-010-030-040")]
    public static class ParagraphExtension
    {
        public static Paragraph AddContentControl(this Paragraph para, Document document, string title, string tag, string text)
        {
            if(string.IsNullOrEmpty(title))
            {
                para.Range.Text = text;
                return para;
            }

            // ContentControls.Add is given no range, so Word places the control at the current
            // selection; selecting the paragraph first puts the control there.
            para.Range.Select();

            var currentContentControl =
                document
                    .ContentControls
                    .Add(WdContentControlType.wdContentControlRichText);

            // Title and tag are passed through MaxLength with 60 and 64.
            currentContentControl.Title = title.MaxLength(60);
            currentContentControl.Tag = tag.MaxLength(64);
            // InsertAfter on the control's range keeps the text inside the control.
            currentContentControl.Range.InsertAfter(text);

            return para;
        }

        public static Paragraph SetTextWithStyle(this Paragraph para, string style, string text)
        {
            para.Range.Text = text;

            // Replace matches substrings in order: "Heading 2 (non-numbered)" becomes "Heading 2",
            // and any name containing "NA" has that part replaced as well.
            para.set_Style((object)style
                .Replace("Table Header Text", "Heading 1")
                .Replace("NA", "Heading 1")
                .Replace("Heading (No TOC)", "Heading 1")
                .Replace(" (non-numbered)", ""));
            // Closing the paragraph keeps the next Paragraphs.Add from merging into this styled
            // one.
            para.Range.InsertParagraphAfter();

            return para;
        }
    }
}
