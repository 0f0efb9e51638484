/*
 * Gathers string constants for processing operations; in most of them the value is the same as the
 * member name.
 */
namespace PriteZo.WELVANIX.Common.Library.Constants
{
    /// <summary>
    /// These are const, so their values are copied into calling code at compile time, and changing
    /// one means rebuilding every assembly that uses it.
    /// </summary>
    public class CptProcessingConstants
    {
        public const string LastFileProcessed = "LastFileProcessed";
        public const string ShowXml = "ShowXml";
        public const string InstructionalText = "InstructionalText";
        public const string CptToXml = "CptToXml";
        public const string XmlToWord = "XmlToWord";
        public const string WordToXml = "WordToXml";
        public const string LibraryToXml = "LibraryToXml";
        public const string ContentControl = "ContentControl";
        public const string ContentControlList = "ContentControlList";
        public const string RefreshLibraryList = "RefreshLibraryList";
        public const string InstallTemplate = "InstallTemplate";
        public const string RunTechEnabledCpt = "RunTechEnabledCpt";
        public const string RunContentTeamCpt = "RunContentTeamCpt";
        public const string RunMasterCpt = "RunMasterCpt";
        /// <summary>
        /// This value and the next one start with Open, not Run, so any code that matches on these
        /// strings must use the values rather than the member names.
        /// </summary>
        public const string RunTempFolder = "OpenTempFolder";
        public const string RunVisualStudioTemplateFolder = "OpenVisualStudioTemplateFolder";
        public const string FilenameRequest = "FilenameRequest";
        public const string LibraryTableToXml = "LibraryTableToXml";
        public const string CreateCompanyLibrary = "CreateCompanyLibrary";
        public const string CreateUserCpt = "CreateUserCpt";
        public const string SaveContent = "SaveContent";
    }
}
