/*
 * String constants for the data layer: settings keys, container registration names, Word and XML
 * file extensions, XML declaration values and a log message format.
 */
namespace PriteZo.WELVANIX.Data
{
    class Constant
    {
        public const string Ms_libraries = "libraries";

        public const string Ms_EmptyString = "";
        public const string Ms_utf_16 = "utf-16";

        //XML Constants
        public const string Ms_1_0 = "1.0";
        public const string Ms_filename = "filename";
        /// <summary>
        /// Extensions are compared with the lowercased result of Path.GetExtension, so these values
        /// must stay lowercase to match.
        /// </summary>
        public const string Ms__dotx = ".dotx";
        public const string Ms__doc = ".doc";
        public const string Ms__xml = ".xml";
        public const string Ms__docx = ".docx";
        //XML Constants

        public const string Ms_LibraryData_xml = "LibraryData.xml";
        public const string Ms_SPLibraryDataFolderPath = "SPLibraryDataFolderPath";
        /// <summary>
        /// Named container registrations for the failed and updated file lists; each is resolved
        /// only when registered.
        /// </summary>
        public const string Ms_ErrorFiles = "ErrorFiles";
        public const string Ms_UpdatedFiles = "UpdatedFiles";

        public const string Ms_SPInstructionalText = "SPInstructionalText";
        /// <summary>
        /// Appended to the document property value, then prefixed with the SPInstructionalText
        /// folder setting to form the instructions file path.
        /// </summary>
        public const string Ms__Instructions_xml = ".Instructions.xml";

        public const string Ms_LibraryTitle = "LibraryTitle";
        public const string Ms_LibraryFolder = "LibraryFolder";
        public const string Ms_TargetSiteUrl = "TargetSiteUrl";
        public const string Ms_SharePointEventArgs_e = "SharePointEventArgs e";

        public const string Ms_GetInstructionalData = "SHAREPOINT: {0}.GetInstructionalData()";
    }
}
