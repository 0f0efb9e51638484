/*
 * Gathers the add-in's fixed values in one class so other code refers to them by name: version
 * bounds, source-type names, file extensions and relative folder paths, settings keys, method and
 * control names used in log or error text, and user-facing messages. Almost every member is a
 * compile-time const, so the compiler copies its value into each assembly that reads it, and
 * changing one means rebuilding those callers too. The one runtime value is a static readonly
 * array built from three of the source-type consts. No member holds mutable state of its own, and
 * no call order is required.
 */
using System;
using System.Linq;

namespace PriteZo.WELVANIX.ILM
{
    /// <summary>
    /// The class is not static, so it can be instantiated or inherited, but every member is reached
    /// through the type name because all of them are const or static.
    /// </summary>
    public class Constants
    {
        /// <summary>
        /// Both bounds use four dot-separated numeric parts, a form System.Version can parse.
        /// Ordinal string comparison would not order them numerically: "9.0" sorts after "15.0"
        /// because '9' is greater than '1'.
        /// </summary>
        public const string Ms_MIN_OFFICE_VERSION = "15.0.4481.1510"; // Microsoft Office 2013
        public const string Ms_MAX_OFFICE_VERSION = "16.0.12026.20320"; // Microsoft Office 2016

        /// <summary>
        /// This initializer can name consts declared further down because const values are fixed at
        /// compile time, independent of declaration order. It holds three entries, and the Network
        /// Location type is not among them. readonly fixes only the array reference, so writing to
        /// an element changes the one shared array for every reader.
        /// </summary>
        public static readonly string[] MS_DEFAULT_SOURCE_TYPES = { Ms_SOURCE_TYPE_BUILT_IN_LIBRARIES, Ms_SOURCE_TYPE_SHAREPOINT, Ms_SOURCE_TYPE_SHAREPOINT_ONLINE};

        /// <summary>
        /// In a regular C# literal each "\\" is one backslash, so this value is two backslash
        /// characters, the form that begins a UNC path, while the later Ms_ value is a single
        /// backslash.
        /// </summary>
        public const string Ms__Two_ = "\\\\";
        public const string Ms__htm = ".htm";
        public const string Ms_LoadTechTipFile = "LoadTechTipFile";
        public const string Ms_Utility = "Utility";
        public const string Ms_Percent = "%";
        public const string Ms_DocumentLibrary = "DocumentLibrary";
        public const string Ms_underlying_connection_was_closed = "underlying connection was closed";
        public const string Ms____Resources_CPT_Disconnect_16x_png = "../Resources/CPT/Disconnect_16x.png";
        public const string Ms____Resources_CPT_Connected_png = "../Resources/CPT/Connected.png";
        public const string Ms_Last_Updated___ = "Last Updated : ";
        public const string Ms_BuiltInLibrary = "BuiltInLibrary";
        public const string Ms_ = "\\";
        public const string Ms_LibraryLocation = "LibraryLocation";
        public const string Ms_IsValidDocument = "IsValidDocument";
        public const string Ms_NOT_APPLICABLE = "NOT APPLICABLE";
        /// <summary>
        /// This ends in two real newline characters, so text appended after it starts after a blank
        /// line.
        /// </summary>
        public const string Ms_Please_update_the_configurations_n_n = "Please update the configurations\n\n";
        public const string Ms_does_not_exist_at_site = "does not exist at site";
        public const string Ms_Completed_ = "Completed.";
        public const string Ms_ErrorFiles = "ErrorFiles";
        public const string Ms_UpdatedFiles = "UpdatedFiles";
        public const string Ms_Ms_No_Document_Available = "No any document(s) is/are available on configured content library.Please check and try again";

        public const string Ms_Error_while_synchronizing_files_from_sharepoint_Please_close_all_documents_and_try_again = "Error while synchronizing files from sharepoint.Please close all documents and try again";


        /// <summary>
        /// The text matches the longer synchronization error constant above except for the trailing
        /// period, so code comparing against one will not match the other.
        /// </summary>
        public const string Ms_Ms_Error_While_Synch = "Error while synchronizing files from sharepoint.Please close all documents and try again.";

        public const string Ms_Library_Name___ = "Library Name: -";
        public const string Ms_Status__Completed_ = "Status: Completed.";
        public const string Ms_Following_file_are_Removed_ = "Following file are Removed:";
        public const string Ms_Following_Library_File_s__were_Removed_ = "Following Library File(s) were Removed:";
        /// <summary>
        /// The two leading spaces are part of the value, so this indents when appended after other
        /// text. The Instructional Text variant below does the same.
        /// </summary>
        public const string Ms_Ms_Lib_File_Not_Available = "  Library file(s) are not available on configured library.";
        /// <summary>
        /// The leading space lets this be appended directly after a file name without adding a
        /// separator.
        /// </summary>
        public const string Ms__Companion_file_created_ = " Companion file created.";
        /// <summary>
        /// These two values match the encoding and version attributes of an XML declaration.
        /// </summary>
        public const string Ms_utf_16 = "utf-16";
        public const string Ms_1_0 = "1.0";
        public const string Ms__xml = ".xml";
        public const string Ms__doc = ".doc";
        public const string Ms_Synchronizing_Library_Files_ = "Synchronizing Library Files:";
        public const string Ms_Synchronizing_Library_file_s__ = "Synchronizing Library file(s):";
        public const string Ms_Ms_Content_Library_Not_Configured = "Content library is not configured.Please update the configurations and try again.";
        public const string Ms_Following_Instructional_text_file_are_Removed_ = "Following Instructional text file are Removed:";
        public const string Ms_Ms_IT_Removed = "Following Instructional Text Files(s) were Removed:";
        public const string Ms_Ms_IT_Not_Available = "  Instructional Text xml(s) are not available on configured library.";
        public const string Ms_instructions_xml = "instructions.xml";
        public const string Ms_FileLeafRef = "FileLeafRef";
        public const string Ms_Synchronizing_Instructional_Text_ = "Synchronizing Instructional Text:";
        public const string Ms_Library_Name_ = "Library Name:";
        public const string Ms_Status_ = "Status:";
        public const string Ms_RichText = "RichText";
        public const string Ms_Instructions = "Instructions";
        public const string Ms_OldDirectory = "OldDirectory";
        public const string Ms_Instructional_text_library_is_not_configured_Please_update_the_configurations_and_try_again = "Instructional text library is not configured.Please update the configurations and try again";

        public const string Ms_SynchronizeSharePointFiles = "SynchronizeSharePointFiles";


        public const string Ms_Ms_IT_Not_Configured = "Instructional text library is not configured.Please update the configurations and try again.";
        public const string Ms_Synchronizing_sharepoint_files = "Synchronizing sharepoint files";
        public const string Ms_LobjBackgroundWorker_ProgressChanged = "LobjBackgroundWorker_ProgressChanged";
        public const string Ms__btnWorkOffline_Click = " btnWorkOffline_Click";
        public const string Ms_Ms_No_Cached_Files = "There is no cached files available to proceed further.";
        /// <summary>
        /// Unlike the "\n\n" ending above, "\\n" here is a literal backslash followed by the letter
        /// n, not a line break, so shown as is the message displays those two characters.
        /// </summary>
        public const string Ms_Ms_Continue_Cached_Files = "\\nIf you want to continue with cached files, then click on (OK) or to cancel the operation click on (Cancel).";
        public const string Ms_403 = "403";
        public const string Ms__dotx = ".dotx";
        public const string Ms__docx = ".docx";
        public const string Ms_SPLibraryDataFolderPath = "SPLibraryDataFolderPath";

        public const string Ms_SPInstructionalText = "SPInstructionalText";


        public const string Ms_Credentials = "Credentials";
        public const string Ms_frmCredentials_Load = "frmCredentials_Load";
        public const string Ms_Enter_username_and_password_ = "Enter username and password.";
        public const string Ms_Unable_to_connect = "Unable to connect";
        public const string Ms_remote_name_could_not_be_resolved = "remote name could not be resolved";
        public const string Ms_sign_in_name_or_password_does_not_match = "sign-in name or password does not match";
        public const string Ms_Please_enter_Password_ = "Please enter Password.";
        public const string Ms_Please_enter_username_ = "Please enter username.";
        public const string Ms_Please_enter_URL_ = "Please enter URL.";
        public const string Ms_Please_select_the_Content_library = "Please select the Content library";
        public const string Ms_Please_select_the_instructional_text_library = "Please select the instructional text library";

        public const string Ms_Please_enter_URL = "Please enter URL";
        public const string Ms_cbExpandCollapse_CheckedChanged = "cbExpandCollapse_CheckedChanged";
        public const string Ms__btnCancel_Click = " btnCancel_Click";
        public const string Ms_Connected = "Connected";
        public const string Ms__btnConnect_Click = " btnConnect_Click";
        public const string Ms_frmCredentials = "frmCredentials";
        public const string Ms_Validating = "Validating";
        public const string Ms_rbSharePoint_CheckedChanged = "rbSharePoint_CheckedChanged";
        public const string Ms_Error = "Error";
        public const string Ms_btnSave_Click = "btnSave_Click";
        public const string Ms_Saved = "Saved";
        public const string Ms___Three_Pipe = "|||";
        public const string Ms_Ready = "Ready";
        public const string Ms_btnForceToSynch = "btnForceToSynch";
        public const string Ms_Validating___ = "Validating...";
        public const string Ms_pnlTitle_MouseMove = "pnlTitle_MouseMove";
        public const string Ms_Configurations = "Configurations";
        public const string Ms_Ms_Configuration_For_Libraries_IT = "Specify the configuration to download Libraries and Instructional from a central location.";
        /// <summary>
        /// Because this is const, it can be used as an attribute argument such as a DllImport
        /// library name, which a static readonly field could not.
        /// </summary>
        public const string Ms_User32_dll = "User32.dll";
        public const string Ms_ERROR__RequestComAddInAutomationService = "ERROR: RequestComAddInAutomationService";
        public const string Ms_Request_Com_Addin_Service = "ThisAddIn.RequestComAddInAutomationService: AutomationServiceEvent raised -> ACCESSED";

        public const string Ms_EditButtonVisibilityKey = "EditButtonVisibilityKey";

        public const string Prompt_to_Update_BuiltIn_Libraries_Settings_Key= "Prompt_to_Update_BuiltIn_Libraries";

        public const string Ms_CPT_ICM_LibraryMgmt = "CPT.ICM.LibraryMgmt";
        public const string Ms_Application_DocumentOpen = "Application_DocumentOpen";
        public const string Ms_btnCptPanel = "btnCptPanel";
        public const string Ms_AUTO_UPDATE_TIME_INTERVAL = "AUTO_UPDATE_TIME_INTERVAL";
        public const string Ms_ITDocPosition = "ITDocPosition";
        public const string Ms_SPLibraryLocation = "SPLibraryLocation";
        public const string Ms_btnTechTip = "btnTechTip";
        public const string Ms_IsInstructionTextPresent = "IsInstructionTextPresent";
        public const string Ms_ThisAddIn_Shutdown = "ThisAddIn_Shutdown";
        public const string Ms_ThisAddIn_ThisAddIn_Startup = "ThisAddIn.ThisAddIn_Startup";
        public const string Ms_EmptyString = "";
        public const string Ms_DocumentPropertyName = "DocumentPropertyName";
        public const string Ms_ThisAddIn_CreateRibbonExtensibilityObject = "ThisAddIn.CreateRibbonExtensibilityObject";
        public const string Ms_010_010_010 = "010-010-010";
        public const string Ms_Pritezo_BioPharma_Inc_ = "Pritezo BioPharma Inc.";
        public const string Ms_ThisAddIn_cs = "ThisAddIn.cs";
        public const string Ms_Validation_Message = "Microsoft Office 2013 or later is required to install the WELVANIX Intelligent Library Management add-in.";
        public const string MS_TAG_POPOUT = "InstText";

        public const string MS_TAG_CPT_Panel_View_Hide = "CptPanel";

        public const string Ms_CPT_ADDIN_NAME = "PriteZo.WELVANIX.ICM";

        public const string MS_TAG_ADMINCPT_INSTRUCTIONALTEXT_EDITOR = "InstTextEditor";

        public const string MS_TAG_SYNC = "ForceToSynch";

        public const string MS_TAG_LIBRARY_CONFIGURATION = "Configuration";

        public const string Ms_TAG_TECH_TIP = "TechTip";

        /// <summary>
        /// This path and the built-in one below are relative and begin with no separator, so they
        /// resolve against whatever base folder they are combined with. Neither ends with a
        /// backslash, so joining a file name onto them needs Path.Combine or an added separator.
        /// </summary>
        public const string Ms_TECH_TIP_FILE_PATH = "CptLibraries\\SharePointLibrary\\Instructions";


        public const string Ms_BUILTIN_TECH_TIP_FILE_PATH=  "CptLibraries\\BuiltInLibrary\\Instructions";

        /// <summary>
        /// Unlike the two tech-tip paths, this one ends with a backslash, so a file name can be
        /// concatenated straight after it.
        /// </summary>
        public const string Ms_INSTRUCTIONAL_FOLDER = "Instructions\\";
        public const string Ms_Application_DocumentBeforeSave = "Application_DocumentBeforeSave";
        public const string Ms_Application_DocumentBeforeClose = "Application_DocumentBeforeClose";
        /// <summary>
        /// These three are composite format strings with one {0} slot each, filled by string.Format
        /// or a similar call; a name of "X" would yield "ThisAddIn.RequestComAddInAutomationService
        /// Name=[X]".
        /// </summary>
        public const string Ms_ThisAddin_RequestComAddInAutomationService_Name = "ThisAddIn.RequestComAddInAutomationService Name=[{0}]";
        public const string Ms_ThisAddin_RequestComAddInAutomationService_Version = "ThisAddIn.RequestComAddInAutomationService Version=[{0}]";
        public const string Ms_ThisAddin_RequestComAddInAutomationService_LoggerPath = "ThisAddIn.RequestComAddInAutomationService LogFolderPath=[{0}]";
        public const int Ms_REMOTE_ADDIN_COMPATIBLE_VERSION = 6;

        /// <summary>
        /// Each value is the exact display text of a source type. "SharePoint" is a prefix of
        /// "SharePoint Online", so a StartsWith or Contains test for the former also matches the
        /// latter, and telling them apart needs an equality check.
        /// </summary>
        public const string Ms_SOURCE_TYPE_BUILT_IN_LIBRARIES = "Built-In Libraries";

        public const string Ms_SOURCE_TYPE_NETWORK_LOCATION = "Network Location";

        public const string Ms_SOURCE_TYPE_SHAREPOINT = "SharePoint";
        public const string Ms_SOURCE_TYPE_SHAREPOINT_ONLINE = "SharePoint Online";

        /// <summary>
        /// Each progress template takes its values through string.Format; the processing one needs
        /// two arguments, so 3 and 10 give "Processing: 3 of 10", while the others take one.
        /// </summary>
        public const string Ms_STATUS_DOWNLOADING = "Status: Downloading {0}";
        public const string Ms_PROCESSING_FILE = "Processing: {0} of {1}";
        public const string Ms_LIBRARY_FILE = "Library Name: {0}";
        public const string Ms_INSTRUCTION_TEXT_FILE = "Instruction File Name: {0}";
        /// <summary>
        /// A fixed run of spaced dashes, written out in full as a separator line of constant width.
        /// </summary>
        public const string Ms_EXPORT_PROFILE_PARAGRAPH_ENDING = "- - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - - -";
        public const string Ms_NOT_SUPPORTED_DOCUMENT = "This feature is only available in a supported document!";
        public const string Ms_IF_COMMENTORTRACKCHANGES_INLIBRARY = "Library is invalid: It contains word comments and/or track changes enabled.";
        public const string Ms_SSL_ERROR_MESSAGE = "The request was aborted: Could not create SSL/TLS secure channel.";
        /// <summary>
        /// The single quotes are inside the value, so they appear in any message built from it. The
        /// plain SSL message above carries no such quotes.
        /// </summary>
        public const string Ms_SSL_NEW_ERROR_MESSAGE = "'Sorry, the connection to SharePoint was not successful due to a certificate issue'";
    }
}
