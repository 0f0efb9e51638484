/*
 * Holds the string literals used within this assembly: log and error messages, composite format
 * templates, method, type and file names, XML element names, file paths and file patterns. The
 * class is internal and every member is a compile-time const, so callers refer to each value by
 * name instead of repeating the literal. Several members are format templates, and their numbered
 * placeholders must be matched by the arguments the caller supplies.
 */
namespace PriteZo.WELVANIX.Data.Folder
{
    internal class Constant
    {
        #region CONSTANTS

        /// <summary>
        /// One declaration covers every constant up to the semicolon, with each name and value pair
        /// separated by a comma, so a new entry needs a trailing comma unless it becomes the last
        /// item.
        /// </summary>
        public const string
            // Data 
            Ms_Could_not_unpackage_updates_ = "Could not unpackage updates!",

            Ms_FolderDal_GetTemplateHeaders = "FolderDal.GetTemplateHeaders",
            Ms_Could_not_get__WELVANIX_XML_ = "Could not get  WELVANIX XML!",
            Ms_C__TEMP_SharePointMocks_GetTemplateHeaders_xml = @"C:\TEMP\SharePointMocks\GetTemplateHeaders.xml",
            Ms_bullet = "bullet",
            Ms_C__TEMP_GetTemplateHeaders_xml = @"C:\TEMP\GetTemplateHeaders.xml",

            Ms_FolderDal_GetTechEnabledCptXml = "FolderDal.GetTechEnabledCptXml",
            Ms_Could_not_get_Tech_Enabled_WELVANIX_XML_ = "Could not get Tech Enabled WELVANIX XML!",
            Ms_C__TEMP_SharePointMocks_TechEnabledCptTags_xml = @"C:\TEMP\SharePointMocks\TechEnabledCptTags.xml",

            Ms_FolderDal_InitializeEnvironment = "FolderDal.InitializeEnvironment",
            Ms_DoNotExtractLibs = "DoNotExtractLibs",
            Ms_Ms_Icpt_Data_Access_Layer =
                "PriteZo.WELVANIX.Office.WordAddIn.Library.Implementation.ICptDataAccessLayer",

            // string
            Ms_FolderDal_cs = "FolderDal.cs",
            Ms_MAP_ = "MAP:",
            Ms_CPT_FILE_ = "CPT_FILE:",
            Ms_Global_Common_Library_Base_ClassBase = "PriteZo.WELVANIX.Global.Common.Library.Base.ClassBase",

            //string
            Ms_PurgeAllLibraryFilesDal_cs = "PurgeAllLibraryFilesDal.cs",

            // CONSTANTS
            Ms_GetAvailableContentAsync = "GetAvailableContentAsync",
            Ms_C__TEMP_SharePointMocks_LibraryWordDocFiles_xml = @"C:\TEMP\SharePointMocks\LibraryWordDocFiles.xml",
            Ms_File_System_DAL_processed_successfully_ = "File System DAL processed successfully.",


            // string tags
            Ms_row = "row",
            Ms_data = "data",
            Ms_therapeuticArea = "therapeuticArea",
            Ms_filterRow = "filterRow",
            Ms_participantType = "participantType",
            Ms_customfilter = "customfilter",
            Ms_customFilter = "customFilter",
            Ms_XML_payload_for_POC_purposes__can_be_object_ = "XML payload for POC purposes (can be object)",
            Ms_notes = "notes",
            Ms_folderLocation = "folderLocation", 
            Ms_tag = "tag",
            Ms_title = "title",
            Ms_1_0_0_0 = "1.0.0.0",
            Ms_Version = "Version",
            Ms_fileSystem = "fileSystem",
            Ms___docx = "*.docx",
            Ms_T_System_EventArgs = "T:System.EventArgs",
            Ms_template = "template",
            Ms_Doller = "$",
            Ms_extension = "extension";
        public const string Ms_libraryFolder = "libraryFolder";
        public const string Ms_020_010_010_020_030 = "020-010-010-020-030";
        public const string Ms_LibraryListFolderDal_cs = "LibraryListFolderDal.cs";
        public const string Ms_EventArgs = "EventArgs";
        public const string Ms_e = "e";
        public const string Ms_sender = "sender";
        public const string Ms_EmbeddedLibraryDal = "EmbeddedLibraryDal"; 
        public const string Ms_020_010_010_020_020 = "020-010-010-020-020";
        public const string Ms_EmbeddedLibraryDal_cs = "EmbeddedLibraryDal.cs";
        public const string Ms_C__TEMP_InstructionalTextData_xml = @"C:\TEMP\InstructionalTextData.xml";
        public const string Ms_utf_16 = "utf-16";
        public const string Ms_1_0 = "1.0";
        public const string Ms__docx = ".docx";
        public const string Ms_CloseCurlybrace = "}";
        /// <summary>
        /// The value is three characters: a plus sign with a space on each side.
        /// </summary>
        public const string Ms___Three_Space = " + ";
        public const string Ms_CPT = "CPT";
        public const string Ms_RichText = "RichText";
        public const string Ms_Instructions = "Instructions";
        public const string Ms____CptCommonConstants_InstructionalXml_ = "Instructional.xml";
        public const string Ms_SharePoint = "SharePoint"; 
        /// <summary>
        /// The value begins with the same space, plus and space sequence and ends with a closing
        /// brace.
        /// </summary>
        public const string Ms____UserInstructional_ = " + UserInstructional}";
        public const string Ms_EmptyString = "";
        public const string Ms_IsInstructionTextPresent = "IsInstructionTextPresent";
        public const string Ms_UserInstructions_xml = "UserInstructions.xml";
        public const string Ms_CompanySpecific_xml = "CompanySpecific.xml";
        public const string Ms_020_010_010_020_010 = "020-010-010-020-010";
        public const string Ms_Pritezo_BioPharma_Inc_ = "Pritezo BioPharma Inc.";
        public const string Ms_EmbeddedInstructionalTextDal_cs = "EmbeddedInstructionalTextDal.cs";
        /// <summary>
        /// The caller's first argument is placed before the method name, so formatting with X gives
        /// X.GetInstructionalData.
        /// </summary>
        public const string Ms_GetInstructionalData = "{0}.GetInstructionalData";
        /// <summary>
        /// Formatting with a.docx gives the message ending in a.docx does not exist, followed by
        /// one trailing space.
        /// </summary>
        public const string Ms_GetLibraryDocumentAsync = "EmbeddedLibraryDal.GetLibraryDocumentAsync - {0} does not exist ";
        public const string Ms_Creating = "(creating)";
        public const string Ms_GetLibraryDocumentAsync_Exist = "EmbeddedLibraryDal.GetLibraryDocumentAsync - {0} exist ";
        public const string Ms_Reading = "(reading)";
        /// <summary>
        /// The leading tab character indents this line wherever it is written.
        /// </summary>
        public const string Ms_LibraryEmbeddedDal = "\tData Access Layer = LibraryEmbeddedDal class";
        /// <summary>
        /// This template uses indexes 0 and 1, so it needs two arguments, and string.Format throws
        /// FormatException if only one is given.
        /// </summary>
        public const string Ms_GetLibraryListAsync_Using_Folder = "{0}.GetLibraryListAsync: using folder {1} ";
        public const string Ms_Retrieve_Files = "to retrieve files from in addition to CPT_FILE: App.Config settings";
        public const string Ms_Library_Folder_Not_Processed = "Library folder not processed - files current";
        public const string Ms_Initialize_Environment = "{0}.InitializeEnvironment: Configuring interfaces for FOLDER implementation";
        /// <summary>
        /// This template uses only index 0.
        /// </summary>
        public const string Ms_Initialize_Embedded_Files = "{0}.Initialize: ensuring all embedded files exist and have";
        /// <summary>
        /// This template uses only index 1, so formatting it needs at least two arguments even
        /// though the first is not used.
        /// </summary>
        public const string Ms_Correspoding_Xml_Files = " their corresponding XML files using {1}";
        /// <summary>
        /// The value starts with a dot and ends with a carriage return and line feed, so any text
        /// that follows it starts on a new line.
        /// </summary>
        public const string Ms_EnsureAllEmbeddedFilesHaveXml = ".EnsureAllEmbeddedFilesHaveXml()\r\n";
        public const string Ms_Initialize_Environment_Bypass_Embedded_Xml = "{0}.InitializeEnvironment: BYPASSING Embedded XML ";
        /// <summary>
        /// The value begins in lower case, so on its own it does not read as a complete sentence.
        /// </summary>
        public const string Ms_DoNotExtractLibs_Check = "check - DoNotExtractLibs = true in config file";
        public const string Ms_UnpackageUpdates = "{0}.UnpackageUpdates: Unpackaging files if applicable";


        #endregion
    }
}
