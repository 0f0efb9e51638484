using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Xml.Linq;
using PriteZo.WELVANIX.Global.Common.Library.Attributes;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Entities;

namespace PriteZo.WELVANIX.Office.WordAddIn.Library.Extensions
{
    /// <summary>
    /// <para>
    ///     <see cref="InstructionalTextExtension" /> may be replaced with something more powerful but is in place just to
    ///     provide interim functionality. It provides linq like
    ///     querying of the instructional text.
    /// </para>
    /// </summary>
    [UseCaseAttribute("020-020-010-030-080-020")]

    public static class InstructionalTextExtension
    {
        /// <summary>
        ///     Gets or sets the List of IEnumerable to hold the instructional text data.
        /// </summary>
        static IEnumerable<InstructionalText> InstructionalTextList { get; set; }

        /// <summary>
        ///     If true includes wordData element
        /// </summary>
        public static bool IsWordOpenXmlIncluded = true;
        /// <summary>
        /// <para>
        ///     Translates the instructional text xml into a list of InstructionalText objects.
        /// </para>
        /// </summary>
        /// <param name="xmlData">The <see cref="XElement" /> containing the instructional text. This XML should not
        ///     contain text for the bookmark itself, only the parent and children of the parent
        ///     with parent header first, then all children following.</param>
        /// <returns>The <see cref="IEnumerable{InstructionalText}" />. A two dimensional enumerable of the instructional
        ///     text.</returns>
        /// <seealso cref="XElement"/>
        /// <seealso cref="IEnumerable{InstructionalText}"/>
        public static IEnumerable<InstructionalText> XmlToInstructionalTextList(this XElement xmlData)
        {
            // Each child element of xmlData becomes one record. The style, tag, title,
            // isChildHeader and isInstructionalText attributes and the text element are required,
            // and a missing one throws NullReferenceException when its Value is read. Only the
            // exact value "yes" sets a flag. ToList makes the records now, so later queries do not
            // read the XML again.
            var instTexts = xmlData.Elements().Select(record => new InstructionalText
            {
                Style = record.Attribute("style").Value,
                ParentStyle = GetParentStyle(record),
                Tag = record.Attribute("tag").Value,
                Title = record.Attribute("title").Value,
                IsChildHeader = record.Attribute("isChildHeader").Value == "yes",
                IsInstructionalText = record.Attribute("isInstructionalText").Value == "yes",
                ParaText = record.Element("text").Value,
                WordOpenXml = IsWordOpenXmlIncluded 
                    ? record.Element("wordOpenXml").Value
                    : "",
            }).ToList();
            InstructionalTextList = instTexts;
            return instTexts;
        }

        /// <summary>
        /// The parentStyle attribute is optional, and "Heading 3" is used when it is absent.
        /// </summary>
        static string GetParentStyle(XElement element)
        {
            var parentStyle = element.Attribute("parentStyle");
            if (parentStyle == null)
                return "Heading 3";
            return parentStyle.Value;
        }

        /// <summary>
        /// <para>Gets instructions for the specified tag from the <see cref="InstructionalText" /> object</para>
        /// </summary>
        /// <param name="instructionList">The <see cref="IEnumerable{InstructionalText}" /> object.</param>
        /// <param name="tag">The tag <see cref="string" /> of the instruction to retrieve.</param>
        /// <returns>The <see cref="string" />.</returns>
        /// <example>
        /// IEnumerable{InstructionalText} instructionList = XmlToInstructionalTextList(xml);
        /// instList.GetInstructionalText("GLOSSARY"); returns <see cref="string" />.
        /// </example>
        /// <seealso cref="IEnumerable{InstructionalText}"/>
        public static string GetInstructionalText(this IEnumerable<InstructionalText> instructionList, string tag)
        {
            IEnumerable<InstructionalText> selected = null;

            // Tag matching here ignores case. A record with a null Tag throws when the query runs.
            selected = instructionList
                .Where(l => l.Tag.Equals(tag, StringComparison.OrdinalIgnoreCase));
            // Records that are not child headers form the lead section, with paragraphs separated
            // by a blank line.
            var paraTextForHeading = string.Join("\r\n\r\n",
                selected.Where(l => l.IsChildHeader == false).Select(l => l.ParaText));
            // The lead section takes the title of the first matching record, which may be a child
            // header. This is null when nothing matched.
            var textForHeading = selected
                .Select(p => p.Title)
                .FirstOrDefault();

            var headers = selected.Where(l => l.IsChildHeader);
            var distinctTitle = headers.Select(c => c.Title).Distinct();
            var parts = new List<string>();
            // The lead section is left out when the joined text is empty, including when every
            // ParaText is empty.
            if (!string.IsNullOrEmpty(paraTextForHeading))
                parts.Add($"{textForHeading}\r\n\r\n{paraTextForHeading}");

            // Each distinct child title becomes its own section: the title, a blank line, then its
            // paragraphs.
            foreach (var childTitle in distinctTitle)
            {
                var selectedChild = headers.Where(c => c.Title == childTitle);
                var paraText = string.Join("\r\n\r\n", selectedChild.Select(l => l.ParaText));
                var combinedText = $"{childTitle}\r\n\r\n{paraText}";
                parts.Add(combinedText);
            }

            // Sections are separated by a line of tildes. For example, lead title "Intro" with
            // paragraphs A and B, plus child "Terms" with C, gives
            // "Intro\r\n\r\nA\r\n\r\nB\r\n\r\n~~~~~~~~~~~~~~~~~~~~~~~\r\nTerms\r\n\r\nC". No match
            // gives an empty string.
            return string.Join("\r\n\r\n~~~~~~~~~~~~~~~~~~~~~~~\r\n", parts);
        }
        /// <summary>
        /// <para>Thanks to the rigid schema requirements this method is retrieving the instructional text
        /// data as Word XML formatted data.</para>
        /// </summary>
        /// <param name="instructionList">The <see cref="IEnumerable{InstructionalText}" />  object.</param>
        /// <param name="tag">The tag <see cref="string" /> of the instruction to retrieve.</param>
        /// <returns>The <see cref="string" />. Formats word para data into W.
        /// Linq Xml so it is possible to retrieve the w:para using the parse element value.</returns>
        /// <example>
        /// IEnumerable{InstructionalText} instructionList = XmlToInstructionalTextList(xml);
        /// instList.GetInstructionalText("GLOSSARY"); returns <see cref="string" />.
        /// </example>
        /// <seealso cref="IEnumerable{InstructionalText}"/>
        public static string GetInstructionalTextXml(this IEnumerable<InstructionalText> instructionList, string tag)
        {
            IEnumerable<InstructionalText> selected = null;

            // Tag matching here is ordinal and case-sensitive.
            selected = instructionList
                .Where(l => l.Tag == tag);
            // The lead section uses WordOpenXml, which is empty if IsWordOpenXmlIncluded was false
            // when the list was parsed.
            var paraTextForHeading = string.Join("\r\n\r\n",
                selected.Where(l => l.IsChildHeader == false).Select(l => l.WordOpenXml));
            var textForHeading = selected
                .Select(p => p.Title)
                .FirstOrDefault();

            var headers = selected.Where(l => l.IsChildHeader);
            var distinctTitle = headers.Select(c => c.Title).Distinct();
            var parts = new List<string>();
            if (!string.IsNullOrEmpty(paraTextForHeading))
                parts.Add(paraTextForHeading);

            // Child groups add their WordOpenXml with no title line.
            foreach (var childTitle in distinctTitle)
            {
                var selectedChild = headers.Where(c => c.Title == childTitle);
                var paraText = string.Join("\r\n\r\n", selectedChild.Select(l => l.WordOpenXml));
                if (childTitle == textForHeading)
                    parts.Add(paraText);
                else
                    parts.Add(paraText);
            }

            // Parts are joined with no separator and wrapped in one wordData root so the result
            // parses as a single element. An empty selection gives "<wordData></wordData>".
            return $"<wordData>{string.Join("", parts)}</wordData>";
        }
    }
}
