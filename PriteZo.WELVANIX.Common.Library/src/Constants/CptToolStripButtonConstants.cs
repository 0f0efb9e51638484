/*
 * Holds string constants for toolbar buttons, along with a document file name and a tooltip format
 * string.
 */
namespace PriteZo.WELVANIX.Common.Library.Constants
{
    public class CptToolStripButtonConstants
    {
        /// <summary>
        /// These two cleanup values start with a colon and share the :CleanUp: prefix, unlike the
        /// plain names that follow.
        /// </summary>
        public const string CleanupInstructionalText = ":CleanUp:Instructional";
        public const string CleanupExamples = ":CleanUp:Example";
        public const string OpenLibraryFolder = "OpenLibraryFolder";
        public const string LibraryFilter = "LibraryFilter";
        public const string ConfigFile = "Config";
        public const string AboutBuiltInLibraries = "AboutBuiltInLibraries";
        public const string UpdateSynopsis = "UpdateSynopsis";
        public const string RefreshLibraries = "RefreshLibraries";
        public const string UpdateWarning = "UpdateWarning";
        public const string CompanyLibrary = "CMPLIB-V001-PT-Custom-Library.docx";
        /// <summary>
        /// string.Format with one argument fills in {0}; for example, passing X gives "Document X -
        /// created for …".
        /// </summary>
        public const string CompanyLibraryTooltip = "Document {0} - created for QuickStart, Simple, and Hierarchical help";

    }
}
