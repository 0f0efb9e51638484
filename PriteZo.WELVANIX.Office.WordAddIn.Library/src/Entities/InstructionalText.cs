using System;
using System.Linq;
using PriteZo.WELVANIX.Global.Common.Library.Attributes;
using PriteZo.WELVANIX.Office.WordAddIn.Library.Extensions;

namespace PriteZo.WELVANIX.Office.WordAddIn.Library.Entities
{
    /// <summary>
    /// <para><see cref="InstructionalText"/> represents an xml element of the same name. It's an instructional text
    /// element related to SPL.
    /// </para>
    /// </summary>
    [UseCaseAttribute("020-020-010-030-060-050")]
    public class InstructionalText
    {
        /// <summary>
        /// <para>Gets or sets the tag.</para>
        /// </summary>
        /// <value>The <see cref="string"/> tag of the node.</value>
        public string Tag { get; set; }

        /// <summary>
        /// <para>Gets or sets the title of the element, this is displayed wherever
        /// the node may be displayed e.g. <see cref="LibraryTreeNode"/>.
        /// </para>
        /// </summary>
        /// <value>The <see cref="string"/>.</value>
        public string Title { get; set; }

        /// <summary>
        /// <para>Gets or sets the <see cref="string"/> representing the <see cref="Enum"/>
        /// <see cref="OpenXmlLibraryStackStyles"/> style type i.e H1..H6 determines which header Word uses.
        /// </para>
        /// </summary>
        /// <value>The <see cref="string"/>.</value>
        public string Style { get; set; }

        /// <summary>
        /// <para>Gets or sets the parent style.</para>
        /// </summary>
        /// <value>The <see cref="string"/>.</value>
        public string ParentStyle { get; set; }

        /// <summary>
        /// <para>Gets or sets the <see cref="string"/> representing the paragraph text returned from Word in plain text.</para>
        /// </summary>
        /// <value>The <see cref="string" />.</value>
        public string ParaText { get; set; }

        /// <summary>
        /// GEts or sets the <see cref="string">Word Xml data</see> from element wordOpenXml
        /// </summary>
        /// <value>The <see cref="string"/>.</value>
        public string WordOpenXml { get; set; }

        /// <summary>
        /// <para>Gets or sets a <see cref="bool"/> representing whether or not the sender has instructional text?</para>
        /// </summary>
        /// <value>
        /// value returned by the <see cref="Document"/> defining if instructional text exists.
        /// </value>
        /// <remarks>This may be deprecated.</remarks>
        public bool IsInstructionalText { get; set; }

        /// <summary>
        /// <para>Gets or sets a <see cref="bool"/> indicating if the data is text for a child header.
        /// This was needed as there are some controlled text (paragraphs) that need special handling.
        /// These are corresponding to table data.</para>
        /// </summary>
        /// <value>
        /// The value returned by the <see cref="Document"/>.
        /// </value>
        public bool IsChildHeader { get; set; }

        /// <summary>
        /// <para>Indicates if data in it's original arrangement makes sense.</para>
        /// </summary>
        /// <returns>A space separated list of style, tag, title and paragraph text.</returns>
        public override string ToString()
        {
            // Fields are joined by single spaces with no escaping, so the parts cannot be split
            // back reliably. Null fields print as empty. Style "Heading 3", Tag "GLOSSARY", Title
            // "Terms" and ParaText "A word" give "Heading 3 GLOSSARY Terms A word".
            return $"{Style} {Tag} {Title} {ParaText}";
        }
    }
}
