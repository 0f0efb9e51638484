/*
 * Splits a Word fragment in Open XML form into instructional text and content, returned together
 * as an InstructionalTextContent.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using PriteZo.WELVANIX.Common.Library.Entities;
using PriteZo.WELVANIX.Global.Common.Library.Attributes;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Extensions;

namespace PriteZo.WELVANIX.Common.Library.Extensions
{
    [UseCase("020-010-010-050-020")]
    public static class WordParaDataExtension
    {
        public static InstructionalTextContent GetContentAndInstructionalText(this XElement wordOpenXml, string tag, string title)
        {
            var dataSourceContent = new InstructionalTextContent();
            // Instructional text is the leading run of body child elements styled
            // CPTInstructional; the first element with another style ends it, so later
            // instructional paragraphs are not collected.
            var instructionalParaData = wordOpenXml.GetWordElementDescendent("body")
                .Elements()
                .Select(para => para.ConvertWordParaToInstance())
                .ToList()
                .TakeWhile(para => para.Style == "CPTInstructional")
                .ToList();

            var instructionalText = instructionalParaData.Select(q => q.Value);

            dataSourceContent.InstructionalText = string.Join(Environment.NewLine, instructionalText);
            // Titles starting with a colon get "." as content, and their paragraphs are not read
            // as content.
            if (title.StartsWith(":"))
            {
                dataSourceContent.Content = ".";
                return dataSourceContent;
            }

            // Content gathers every non-empty p descendant of the body that is not styled
            // CPTInstructional, joined by blank lines; for example, paragraphs "A" and "B" give
            // "A", two newlines, then "B".
            var contentParaData = wordOpenXml.GetWordElementDescendent("body")
                .SelectMany(part => part.GetWordElementDescendent("p"),
                     (part, para) => para.ConvertWordParaToInstance())
                .ToList().Where(p => !string.IsNullOrEmpty(p.Value) && p.Style != "CPTInstructional").Select(q => q.Value);


            dataSourceContent.Content = string.Join(Environment.NewLine + Environment.NewLine, contentParaData);

            return dataSourceContent;
        }
    }
}
