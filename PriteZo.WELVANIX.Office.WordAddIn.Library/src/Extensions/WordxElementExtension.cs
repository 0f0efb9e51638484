using System.Collections.Generic;
using System.Xml.Linq;
using System.Linq;
using PriteZo.WELVANIX.Global.Common.Library.Attributes;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Entities;


namespace PriteZo.WELVANIX.Office.WordAddIn.Library.Extensions
{
    [UseCaseAttribute("020-020-010-030-080-060")]
    public static class WordXElementExtension
    {
        /// <summary>
        /// This is the namespace in XName "{uri}" form, so W + "p" names the w:p element.
        /// </summary>
        public const string W = @"{http://schemas.openxmlformats.org/wordprocessingml/2006/main}";
        public static string GetWordElementAttribute(this XElement element, string elementName, string attributeName)
        {
            // DescendantsAndSelf includes the element itself. The first match in document order is
            // used.
            var inElements = element.DescendantsAndSelf(W + elementName);
            if (inElements.Any() == false)
                return "";
            var attributes = inElements.FirstOrDefault().Attributes(W + attributeName);
            // An empty string, never null, is returned when the element or the attribute is
            // missing.
            return attributes.Any() == false ? "" : attributes.FirstOrDefault().Value;
        }

        /// <summary>
        /// <para>Extension of <see cref="W:p"/> to return <see cref="string"/>.
        /// Designed to manage <a href="http://blogs.msdn.com/b/ericwhite">Open xml</a> as described in Eric White's pages.
        /// </para>
        /// </summary>
        /// <param name="element">An <see cref="XElement"/> containing W:p.</param>
        /// <returns>The <see cref="string"/>.</returns>
        public static string ConvertWordParaToText(this XElement element)
        {
            // Every w:p at any depth is taken. A paragraph nested inside another has its text in
            // both the outer and the inner line.
            var p = element.DescendantsAndSelf(@"{http://schemas.openxmlformats.org/wordprocessingml/2006/main}p");


            var list = new List<string>();

            foreach (var l in p)
            {
                var t = l.DescendantsAndSelf(@"{http://schemas.openxmlformats.org/wordprocessingml/2006/main}t");

                // Paragraphs without w:t add nothing, so empty paragraphs leave no blank line.
                if (t.Any())
                {
                    var pieces = new List<string>();

                    foreach (var itemT in t)
                    {
                        pieces.Add(itemT.Value);
                    }

                    // Runs are joined with no separator, so a word split across runs such as "Hel" and
                    // "lo" stays "Hello".
                    var str = string.Join("", pieces);

                    list.Add(str);
                }
            }

            return string.Join("\r\n", list.ToArray());
        }
        /// <summary>
        /// <para>Extension of <see cref="W:p"/> to return <see cref="string"/>.
        /// Designed to manage <a href="http://blogs.msdn.com/b/ericwhite">Open xml</a> as described in Eric White's pages.
        /// </para>
        /// </summary>
        /// <param name="element">An <see cref="XElement"/> containing W:p.</param>
        /// <returns>The <see cref="WordParaData"/> object.</returns>
        public static WordParaData ConvertWordParaToInstance(this XElement element)
        {
            var p = element.GetWordElementDescendent("p"); // possibly class not instance but whatever
            var list = new List<string>();

            // "NA" stays only when there is no w:p. Each paragraph overwrites pStyle, so the last
            // paragraph's style wins, and a paragraph without pStyle sets "".
            var pStyle = "NA";
            foreach (var l in p)
            {
                pStyle = l.GetWordElementAttribute("pStyle", "val");
                var t = l.GetWordElementDescendent("t");

                if (t.Any())
                {
                    var pieces = new List<string>();

                    foreach (var itemT in t)
                    {
                        pieces.Add(itemT.Value);
                    }

                    var str = string.Join("", pieces);

                    list.Add($"{str}");
                }
            }

            var value = string.Join("\r\n", list.ToArray());
            return new WordParaData()
            {
                Style = pStyle,
                Data = element.ToString(),
                Value = value 
            };
        }

        /// <summary>Wordxes the x element extension.
        /// GetWordElementDescendants the specified element.</summary>
        /// <param name="element">The element.</param>
        /// <param name="elementName">Name of the element.</param>
        /// <returns>The <see cref="IEnumerable{XElement}"/>.</returns>
        public static IEnumerable<XElement> GetWordElementDescendent(this XElement element, string elementName)
        {
            return element.DescendantsAndSelf(W + elementName);
        }
    }
} 
