/*
 * Holds the shared string constants of the SharePoint connector: file extensions, names of XML
 * elements and attributes in the cached library and instructional-text files, SharePoint list
 * field names, folder paths relative to the user's Personal folder, and user-facing message text.
 * SPInstructionalText, SPLibraryData and SPUtility compare against these values or build paths
 * from them, so a changed value changes what those readers accept. The members are C# const
 * fields, so their values are copied into calling assemblies at compile time, and callers in other
 * assemblies must be rebuilt to see a change.
 */
using System.IO;
using System;
using Microsoft.Practices.Unity;

namespace PriteZo.WELVANIX.SharePointConnector
{
    public class SPConstants
    {
        public const string Ms_doc = "doc";

        public const string Ms_dotx = "dotx";

        public const string Ms_xml = "xml";

        public const string Ms_docx = "docx";

        /// <summary>
        /// Starts with a colon and a space so it can follow a name or method label directly.
        /// </summary>
        public const string Ms___Error_while_removing_File_s_ = ": Error while removing File(s)";

        public const string Ms_DeleteOldLibraryFilesFromFolder = "DeleteOldLibraryFilesFromFolder";

        public const string Ms_Library_Removed_ = "Library Removed.";

        public const string Ms_row = "row";

        public const string Ms_library = "library";

        public const string Ms_DeleteOldInstructionalFilesFromFolder = "DeleteOldInstructionalFilesFromFolder";

        public const string Ms_Instructional_file_Removed_ = "Instructional file Removed.";

        public const string Ms__htm = ".htm";

        public const string Ms_No_Update_ = "No Update.";

        public const string Ms_New_Library_Downloaded_ = "New Library Downloaded.";

        public const string Ms_Updated_ = "Updated.";

        public const string Ms_instructions_xml = "instructions.xml";

        public const string Ms_SharePoint_files_are_synchonized_with_error_Please_check_the_log_file_ = "SharePoint files are synchonized with error.Please check the log file.";

        /// <summary>
        /// SharePoint list item field for the server-relative file URL.
        /// </summary>
        public const string Ms_FileRef = "FileRef";

        /// <summary>
        /// Prefix for each failed file line in the error text, followed by the file name and Ms__n.
        /// SaveFileToLocalFolder writes it with AppendLine, so each entry ends in two line breaks.
        /// </summary>
        public const string Ms___Three_Space = "-  ";

        /// <summary>
        /// List item field that SaveFileToLocalFolder casts to DateTime and compares with the
        /// stored last synchronization time.
        /// </summary>
        public const string Ms_Modified = "Modified";

        /// <summary>
        /// List item field whose text SaveFileToLocalFolder lowercases and checks for a Word
        /// extension.
        /// </summary>
        public const string Ms_FileLeafRef = "FileLeafRef";

        /// <summary>
        /// Caption for the message box whose body is Ms_Ms_Files_Synch_With_Error.
        /// </summary>
        public const string Ms_Synchronize_Folder = "Synchronize Folder";

        public const string Ms_Ms_Files_Synch_With_Error = "SharePoint files are synchronized with error.Please check the log file.";

        /// <summary>
        /// Key attribute of every entry in LibraryData.xml. Entries are matched to local file names
        /// by exact, case-sensitive comparison of this attribute. An entry without it makes the
        /// .Value access throw a NullReferenceException.
        /// </summary>
        public const string Ms_filename = "filename";

        /// <summary>
        /// The Word extensions carry the leading dot and are lowercase because they are compared
        /// with Path.GetExtension(...).ToLower() and with a lowercased EndsWith. For example,
        /// "Report.DOCX" yields ".docx" and matches.
        /// </summary>
        public const string Ms__doc = ".doc";

        public const string Ms__dotx = ".dotx";

        /// <summary>
        /// Name of the Unity registration for the list of file names that failed to synchronize.
        /// Those files are excluded from LibraryData.xml.
        /// </summary>
        public const string Ms_ErrorFiles = "ErrorFiles";

        /// <summary>
        /// Name of the Unity registration for the list of files updated by the latest
        /// synchronization. An empty list selects pruning of LibraryData.xml instead of
        /// regenerating it.
        /// </summary>
        public const string Ms_UpdatedFiles = "UpdatedFiles";

        /// <summary>
        /// Search pattern used with SearchOption.TopDirectoryOnly, so XML files in subfolders are
        /// not merged.
        /// </summary>
        public const string Ms___xml = "*.xml";

        /// <summary>
        /// Appended directly to a folder path that already ends in a backslash.
        /// </summary>
        public const string Ms_LibraryData_xml = "LibraryData.xml";


        public const string Ms_SPLibraryDataFolderPath = "SPLibraryDataFolderPath";

        /// <summary>
        /// Root element of both the merged library XML and LibraryData.xml.
        /// </summary>
        public const string Ms_libraries = "libraries";

        /// <summary>
        /// Optional attribute. When it is absent, the parent style falls back to Ms_Heading3.
        /// </summary>
        public const string Ms_parentStyle = "parentStyle";

        /// <summary>
        /// Child element that is read only while SPInstructionalText.IsWordOpenXmlIncluded is true.
        /// </summary>
        public const string Ms_wordOpenXml = "wordOpenXml";

        public const string Ms_text = "text";

        public const string Ms_isInstructionalText = "isInstructionalText";

        /// <summary>
        /// Flags are true only on an exact, case-sensitive match, so "Yes" or "true" reads as
        /// false.
        /// </summary>
        public const string Ms_yes = "yes";

        public const string Ms_isChildHeader = "isChildHeader";

        public const string Ms_title = "title";

        public const string Ms_tag = "tag";

        public const string Ms_style = "style";

        public const string Ms_SPInstructionalText = "SPInstructionalText";


        public const string Ms_val = "val";

        public const string Ms_pStyle = "pStyle";

        public const string Ms_NA = "NA";

        public const string Ms_t = "t";

        public const string Ms_p = "p";

        public const string Ms_Colon = ":";

        public const string Ms_body = "body";

        public const string Ms__Two_CloseSquareBracket = "[]";

        public const string Ms__n = "\n";

        public const string Ms__r = "\r";

        public const string Ms_Period = ".";

        public const string Ms__r_n_r_n = "\r\n\r\n";

        public const string Ms_Space = " ";

        public const string Ms__Two_Space = "  ";

        public const string Ms__r_n = "\r\n";




        public const string Ms_CPTInstructional = "CPTInstructional";

        public const string Ms_Error_while_creating_Rich_Text_files = "Error while creating Rich Text files";

        public const string Ms__docx = ".docx";

        public const string Ms__xps = ".xps";

        public const string Ms____xps = ")}.xps";

        public const string Ms__LobjContentControl_Tag_Replace_ = "{LobjContentControl.Tag.Replace(";

        public const string Ms_ConvertWordToLibraryDataXML = "ConvertWordToLibraryDataXML";

        public const string Ms_LibraryDataXml_cs = "LibraryDataXml.cs";

        public const string Ms__Two_Greater_Than = "/>";

        public const string Ms____xml = ")}.xml";

        public const string Ms__LsTag_Replace_ = "{LsTag.Replace(";

        public const string Ms__Formatted = ":Formatted";

        public const string Ms_IT_ = "IT:";

        /// <summary>
        /// Used as the WordOpenXml value when that element is not read.
        /// </summary>
        public const string Ms_EmptyString = "";

        public const string Ms__PsFilePath_Replace_LsFilename__ = "{PsFilePath.Replace(LsFilename, ";

        public const string Ms_CPT_ = "CPT:";

        public const string Ms_TODO = "TODO";

        public const string Ms__no_content_ = "<no content>";

        public const string Ms_No_Tag = "No Tag";

        public const string Ms_Root = "Root";







        public const string Ms_000000 = "000000";

        public const string Ms_FF0000 = "FF0000";



        public const string MsInstructionalText = "{0}{1}.Instructions.xml";

        public const string InstructionalTextName = "InstructionalTextData.xml";


        /// <summary>
        /// Both subfolder names end in a backslash, and CreateSubDirectories concatenates them
        /// directly. The base path passed in must therefore end with a separator.
        /// </summary>
        public const string InstructionalTextFolderPath = "Instructions\\";

        public const string LibraryFileFolder = "LibraryData\\";


        public const string HtmlFile = "TechTips";

        /// <summary>
        /// Starts with a backslash because it is appended directly to the Personal folder path
        /// returned by Environment.GetFolderPath.
        /// </summary>
        public const string LsSPInstructionalTextFilePath = @"\CptLibraries\SharePointLibrary\InstructionalText\InstructionalTextData.xml";



        /// <summary>
        /// Starts with a backslash for the same concatenation, and ends with one so
        /// Ms_LibraryData_xml can be appended directly.
        /// </summary>
        public const string LsSPLibraryDataFolderPath = @"\CptLibraries\SharePointLibrary\LibraryData\";

        /// <summary>
        /// Uses the {namespace}local form that LINQ to XML accepts as an expanded name. For
        /// example, LsWordNamespace + Ms_p gives the paragraph element of the WordprocessingML main
        /// namespace.
        /// </summary>
        public const string LsWordNamespace = "{http://schemas.openxmlformats.org/wordprocessingml/2006/main}";


        public const string Addin_Name = "WELVANIX Intelligent Library Management";
        public const string MsTechTipFile = "TechnicalTips.docx";
        /// <summary>
        /// Format string with two placeholders, indented four spaces.
        /// </summary>
        public const string Ms_Error_Occured = "    {0}: Error Occured:{1}";
        public const string DefaultSelection = "Select";
        public const string Progress_Ready = "Ready";
        public const string InstructionalText = "Instructional Text";
        public const string ContentLibrary = "Content Library";

        public const string Update_Configuration_Message = "Updated Configurations will be used when all document instances are closed and re-open the documents.";

        public const string Offline_Message = "Content will not be synchronized as you are not connected to SharePoint site. \nIf you want to connect SharePoint site, then click on (Yes) otherwise click on (No)";

        public const string Embedded_Message = "Configurations are not registered.";

        public const string SharePoint_Invalid_Credentials = "The sign-in name and/or password does not match the one in the global account system. Please try again.";

        public const string SharePoint_Connection_Not_Established = "A connection to SharePoint cannot be established. Please check that the URL is correct and that you can connect to the applicable SharePoint site via a web browser.";

        public const string SharePoint_Cached_Files = "\nNOTE:  While the connection is down, the library content and instructional text will be made available from a local cache on your machine and therefore may not be up-to-date";

        public const string SharePoint_Disconnected = "You are not connected with specified SharePoint site url.To connect SharePoint site please click on 'Connect' button";

        public const string Internet_Not_Available = "underlying connection was closed";

        public const string MsMessage_No_CachedFiles_Available = "Error while connecting SharePoint. There is no cached files available. Please try again.";

        public const string MsMessage_WorkOffline = "Error occurred while connecting SharePoint. If you want to continue with cached files, then click on (OK) or to cancel the operation click on (Cancel).";

        public const string MsMessage_User_Not_Have_Access = "The provided user credentials do not have access to the site. If you want to continue with cached files, then click on (OK) or to cancel the operation click on (Cancel).";

        public const string MsMessage_User_Not_Have_Access_And_Missing_Cached_Files = "The provided user credentials do not have access to the site and there are no cached file(s) available. Please verify url, credentials and try again.";
        /// <summary>
        /// Default parent style for instructional-text entries that have no parentStyle attribute.
        /// </summary>
        public const string Ms_Heading3 = "Heading 3";
        public const string Ms_MK_INSERT_CONTENT_CONTROL_TAG = "CONTENT_CC";

        /// <summary>
        /// string.Format inserts the three arguments verbatim into attribute values, so they must
        /// already be valid XML attribute text.
        /// </summary>
        public const string MsBullet_Element = "<bullet bullet=\"{0}\" tag =\"{1}\" title=\"{2}\"/>";
        public const string Ms_Sharepoint = "PriteZo.WELVANIX.SharePointConnector";
        public const string Ms_CloseFileIfErrorOccurs= "CloseFileIfErrorOccurs";
        public const string Ms_GetBulletedNumberList = "GetBulletedNumberList";
        public const string Ms_WordDocument = "WordDocument";
        public const string Ms_Dispose = "Dispose";


    }
}
