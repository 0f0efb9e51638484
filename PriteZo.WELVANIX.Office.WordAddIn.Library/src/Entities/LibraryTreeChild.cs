using PriteZo.WELVANIX.Global.Common.Library.Attributes;

namespace PriteZo.WELVANIX.Office.WordAddIn.Library.Entities
{
    /// <summary>
    /// <para><see cref="LibraryTreeChild"/> is used to cache a document's selected information. When the user selects
    /// a document the SPL information will be retrieved and all child data will be in the instance of
    /// <see cref="LibraryTreeChild"/>.
    /// </para> 
    /// </summary>
    [UseCaseAttribute("020-020-010-030-060-070")]
    public class LibraryTreeChild
    {
        /// <summary>
        /// <para>ParentTag subordinates the LibraryTree data to a parent by giving the LibraryTree the same name as the
        /// parent tag defined in the file.</para>
        /// </summary>
        /// <value>The <see cref="string"/> filename per <see cref="LibraryTreeChild.FileName"/> was defined.</value>
        /// <remarks>Used when sorting the <see cref="LibraryTreeParent"/> data and assigning nodes.
        /// </remarks>

        public string FileName { get; set; }
        /// <summary>
        /// <para>Gets or sets the title (set through the Options.xml).</para>
        /// </summary>
        /// <value>The <see cref="string"/>.</value>
        public string Title { get; set; }

        /// <summary>
        /// <para>Gets or sets the tag (tag name must be unique).</para>
        /// </summary>
        /// <value>The <see cref="string"/>.</value>
        public string Tag { get; set; }

        /// <summary>
        /// <para>Gets or sets the instructional text.</para>
        /// </summary>
        /// <value>The <see cref="string" />.</value>
        public string InstructionalText { get; set; }

        /// <summary>
        /// <para>Gets or sets the content.</para>
        /// </summary>
        /// <value>The <see cref="string"/>.</value>
        public string Content { get; set; }

        /// <summary>Gets or sets the word open xml.</summary>
        /// <value>The word open xml.</value>
        public string WordOpenXml { get; set; }

        /// <summary>
        /// <para>Gets or sets a <see cref="bool" /> indicating if the data was flagged as CUSTOM in the xml.</para>
        /// </summary>
        /// <value>The <see cref="bool" />.</value>
        public bool IsCustom { get; set; }

        /// <summary>
        /// <para>Gets or sets a <see cref="bool"/> indicating if the file is a parent's file.</para>
        /// </summary>
        /// <value>The <see cref="bool"/>.</value>
        public bool IsTag { get; set; }

        /// <summary>
        /// <para>Gets or sets a <see cref="bool"/> indicating if the checkbox is visible.
        /// This was just added recently, summer 2018.</para>
        ///  </summary>
        /// <value>The <see cref="bool"/>.</value>
        public bool IsCheckBoxVisible { get; set; }

        /// <summary>
        /// <para>Gets or sets a <see cref="bool"/> indicating if the checkbox is checked. This may not be
        /// dependable as simply setting <see cref="IsCheckBoxVisible"/> is the most pertinent for the logic.</para>
        /// </summary>
        /// <value>The <see cref="bool"/>.</value>
        /// <remarks>NOTE: If the <see cref="IsCheckBoxVisible"/> is false it's not a factor the until
        /// next time user selects the node.</remarks>
        public bool IsCheckBoxChecked { get; set; }

        /// <summary>
        /// <para>Gets or sets the parent tag for this child per tags defined in the various library files Run_Folder\Data folder.</para>
        /// <remarks>The parent tag is defined in the library xml file report attribute. This file combined with
        /// the set of tags in the Options.xml file is how the LibraryTreeView is built.
        /// </remarks>
        /// </summary>
        /// <value>The <see cref="string"/>.</value>
        public string ParentTag { get; set; }


        /// <summary>
        /// <para>Returns tag for debugging.</para>
        /// </summary>
        /// <returns>The <see cref="string"/> tagname.</returns>

        public override string ToString()
        {
            // Null fields print as empty. Tag "GLOSSARY", Title "Terms" and ParentTag "root" give
            // "GLOSSARY : Terms  :root", with two spaces before the second colon and none after
            // it.
            return $"{Tag} : {Title}  :{ParentTag}";
        }
    }
}
