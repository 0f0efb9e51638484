#region Using Directives

using System.Diagnostics;

#endregion

namespace PriteZo.WELVANIX.Common.Library.Entities
{
    /// <summary>
    /// Information about a Content Control Bookmark representing a Header.
    /// </summary>
    [DebuggerDisplay("{Bullet} {Title} [{Tag}]")]
    public class WordHeaderInfo
    {
        /// <summary>
        /// Identification segment of the Bookmark. Represents where this Header falls in the entire document hierarchy.
        /// </summary>
        public string Bullet { get; set; }

        /// <summary>
        /// The title/description of the Header.
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// The full name of the Bookmark.
        /// </summary>
        public string Tag { get; set; }
    }
}
