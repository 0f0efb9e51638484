/*
 * String constants for this data project: log message templates, exception messages, type and
 * member name strings, a file filter and a few separators. Templates holding {0} are composite
 * format strings, and their first slot takes the logging class's Name, the way CptDataFacade
 * passes Name to Logger.Log. Later slots take call values such as a folder, an extension, a
 * content control tag or a result message.
 */
namespace PriteZo.WELVANIX.ILM.Data
{
    /// <summary>
    /// Internal, so these constants can be referenced only from inside this assembly.
    /// </summary>
    internal class Constant
    {
        public const string Ms_FacadeEventArgs = "FacadeEventArgs";
        public const string Ms_E_FacadeEvent = "E:FacadeEvent";
        /// <summary>
        /// Wildcard filter that UnpackageUpdates puts in ZipEventArgs.FileFilter for the data
        /// layer; '*' matches any run of characters, so "pkgA1.zip" matches and "update.zip" does
        /// not.
        /// </summary>
        public const string Ms_pkg__zip = "pkg*.zip";
        public const string Ms_ArgumentException = "ArgumentException";
        /// <summary>
        /// FriendlyMessage that GetAvailableLibraryWordDocFilenames sets on its
        /// ContentControlResult whatever the list lookup returned.
        /// </summary>
        public const string Ms_DAL_processed_successfully = "DAL processed successfully";
        public const string Ms_extension = "extension";
        public const string Ms_libraryFolder = "libraryFolder";
        public const string Ms_Ms_ICpt_Data_Facade = "PriteZo.WELVANIX.Office.WordAddIn.Library.Implementation.ICptDataFacade";
        public const string Ms____CompanySpecific__xml = " + CompanySpecific}.xml";
        public const string Ms_T_System_EventArgs = "T:System.EventArgs";
        /// <summary>
        /// Becomes CompanyDataFacadeFolder.CompanySpecific, the Name that SetCompanyPara gives the
        /// FileEventArgs it builds when the event carries none.
        /// </summary>
        public const string Ms_UserInstructions = "UserInstructions";
        public const string Ms_Ms_ICompany_Data_Facade = "PriteZo.WELVANIX.Common.Library.Interfaces.ICompanyDataFacade";
        /// <summary>
        /// MethodName that both catch blocks in EmbeddedUtil put in their Log4NetEventArgs, so log
        /// entries from GetTextFile and GetLibraryResource carry the same name.
        /// </summary>
        public const string Ms_GetLibraryResourceText__ = "GetLibraryResourceText()";
        /// <summary>
        /// Message of the ArgumentException that both EmbeddedUtil methods throw when e is not a
        /// FolderEventArgs; the check comes before their try blocks, so this reaches the caller
        /// instead of being logged.
        /// </summary>
        public const string Ms_Was_expecting_type_FolderEventArgs = "Was expecting type FolderEventArgs";
        public const string Ms_System_Exception = "System.Exception";
        public const string Ms_System_ArgumentException = "System.ArgumentException";
        public const string Ms_Global_Common_Library_Base_ClassBase = "PriteZo.WELVANIX.Global.Common.Library.Base.ClassBase";
        public const string Ms_System_EventArgs = "System.EventArgs";
        public const string Ms_EmbeddedLibraryDal_cs = "EmbeddedLibraryDal.cs";
        public const string Ms_E_InstructionalTextEvent = "E:InstructionalTextEvent";
        public const string Ms_No_Instructions_Found = "No Instructions Found";
        /// <summary>
        /// Fallback that CompanyDataFacadeFolder uses when a user-instructions folder setting is
        /// null, so the folder value becomes "" rather than null.
        /// </summary>
        public const string Ms_EmptyString = "";
        public const string Ms__r_n = "\r\n";
        public const string Ms_Space = " ";
        public const string Ms_CloseCurlybrace = "}";
        public const string Ms___Three_Space = " + ";
        public const string Ms_tag = "tag";
        public const string Ms_EventArgs = "EventArgs";
        public const string Ms_e = "e";
        public const string Ms_sender = "sender";
        public const string Ms_020_010_010_020_010 = "020-010-010-020-010";
        public const string Ms_Pritezo_BioPharma_Inc_ = "Pritezo BioPharma Inc.";
        public const string Ms_EmbeddedInstructionalTextDal_cs = "EmbeddedInstructionalTextDal.cs";
        /// <summary>
        /// The three ProcessInstructionalTextAsync templates differ only in the detail shown: {1}
        /// takes the control in the second and the content control tag in the third.
        /// </summary>
        public const string Ms_ProcessInstructionalTextAsync = "base:{0}.ProcessInstructionalTextAsync(InstructionalTextEventArgs.Controls ... )";
        public const string Ms_ProcessInstructionalTextAsync_ITEventArgs = "base:{0}.ProcessInstructionalTextAsync(InstructionalTextEventArgs.Control={1})";
        public const string Ms_ProcessInstructionalTextAsync_ITEventArgs_CCTag = "base:{0}.ProcessInstructionalTextAsync(InstructionalTextEventArgs.ContentControlTag={1})";
        public const string Ms_GetIt = "base:{0}.GetInstructionalText";
        public const string Ms_Instructions_File = "Instructions.xml";
        public const string Ms_OnInstructionalTextEvent = "base:{0}.OnInstructionalTextEvent";
        /// <summary>
        /// Method name that LibraryDalBase passes to LogAndPublish when it publishes LibraryEvent.
        /// </summary>
        public const string Ms_GetLibraryDocumentAsync = "GetLibraryDocumentAsync";
        /// <summary>
        /// Ends where Ms_To_Facade_Event continues; joined, the two give the subscription log line
        /// of InitializeEnvironment.
        /// </summary>
        public const string Ms_InitializeEnvironment = "{0}.InitializeEnvironment: SUBSCRIPTION => bubbling InstructionalTextEvent";
        public const string Ms_To_Facade_Event = " to FacadeEvent";
        /// <summary>
        /// Ends in "and " and continues with Ms_Unpackaging_Updates; joined, they give the
        /// initialisation log line.
        /// </summary>
        public const string Ms_InitializeEnvironment_Dal = "{0}.InitializeEnvironment: Initializing the data access layer and ";
        public const string Ms_Unpackaging_Updates = "unpackaging updates (if applicable)";
        public const string Ms_ChangeDataLayer = "{0}.ChangeDataLayer: Changing the data access layer";
        public const string Ms_GetAllLibraryDataFilenames = "{0}.GetAllLibraryDataFilenames({1}, {2})";
        public const string Ms_GetAppConfigLibraryNamesThisRelease = "{0}.GetAppConfigLibraryNamesThisRelease(sender, e)";
        public const string Ms_GetAvailableLibraryWordDocFilenames = "{0}.GetAvailableLibraryWordDocFilenames(sender, e)";
        /// <summary>
        /// Method name that GetAvailableLibraryWordDocFilenames passes to LogAndPublish for the
        /// ContentControlEvent.
        /// </summary>
        public const string Ms_GetAvailableContentAsync = "Ms_GetAvailableContentAsync";
        public const string Ms_CC_Tag_To_Set = "{0}.ContentControlTag to be set!";
        public const string Ms_GetInstructionalText = "{0}.GetInstructionalText: Was expecting InstructionalTextEventArgs";
        public const string Ms_GetInstructionalText_Requesting = "{0}.GetInstructionalText: Requesting Instructional text for {1}";
        public const string Ms_GetContentControlData = "{0}.GetContentControlData(sender, e)";
        public const string Ms_GetTechEnabledCptTags = "{0}.GetTechEnabledCptTags: getting list of tags for tech-enabled CPT";
        public const string Ms_GetTemplateHeaders = "{0}.GetTemplateHeaders: getting list of headers for tech-enabled CPT";
        /// <summary>
        /// Logged by UnpackageUpdates before it calls the data layer; {0} takes Name.
        /// </summary>
        public const string Ms_UnpackageUpdates = "{0}.UnpackageUpdates: unpackaging pkg*.zip (if applicable)";
        /// <summary>
        /// Logged only when the unpackaging result is not successful; {1} takes the result's
        /// DeveloperMessage.
        /// </summary>
        public const string Ms_InitializeEnvironment_UnpackageUpdates = "{0}.InitializeEnvironment: UnpackageUpdates result = {1}";
        /// <summary>
        /// Logged by OnFacadeEvent for each event it handles; {1} takes the FacadeEventType, such
        /// as ListTags from GetTechEnabledCptTags.
        /// </summary>
        public const string Ms_OnFacadeEvent = "{0}.OnFacadeEvent: Facade event raised for {1}";
    }
}
