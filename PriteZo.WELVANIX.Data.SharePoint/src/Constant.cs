/*
 * Holds the string constants shared by the SharePoint data layer: log message formats, method
 * names passed to exception logging, and a few key and label strings. Entries starting with
 * "SHAREPOINT: {0}" are composite formats whose {0} is filled with the calling type's name, as in
 * Logger.Log(Constant.Ms_SP_GetLibraryContentAsXml, GetType().Name).
 */
namespace PriteZo.WELVANIX.Data.SharePoint
{
    /// <summary>
    /// The class has no access modifier, so it is internal to this assembly, and every member is
    /// const, so each value is compiled into the code that uses it.
    /// </summary>
    class Constant
    {
        public const string Ms_Not_Implemented = "Not Implemented";
        /// <summary>
        /// A literal Windows file path; the doubled backslashes are C# escapes, so the runtime
        /// value has single separators.
        /// </summary>
        public const string Ms_C__TEMP_SharePointMocks_TechEnabledCptTags_xml = "C:\\TEMP\\SharePointMocks\\TechEnabledCptTags.xml";
        public const string Ms_EventArgs = "EventArgs";
        /// <summary>
        /// Passed as Log4NetEventArgs.MethodName by both catch blocks of
        /// SharePointDal.InitializeEnvironment.
        /// </summary>
        public const string Ms_FolderDal_InitializeEnvironment = "FolderDal.InitializeEnvironment";
        public const string Ms_SharePointDal_cs = "SharePointDal.cs";
        public const string Ms_row = "row";
        public const string Ms_data = "data";
        public const string Ms_extension = "extension";
        public const string Ms_libraryFolder = "libraryFolder";
        public const string Ms_filename = "filename";
        public const string Ms_library = "library";
        public const string Ms_UpdatedFiles = "UpdatedFiles";
        public const string Ms_SPLibraryDataFolderPath = "SPLibraryDataFolderPath";
        public const string Ms_SP_Library_Dal = "Populated by SpLibraryDal (SharePoint data access layer)";
        public const string Ms_Populated_StreamBytes__not_StreamPayload_ = "Populated StreamBytes (not StreamPayload)";
        public const string Ms_Successfully_retrieved_SharePoint_file = "Successfully retrieved SharePoint file";
        public const string Ms_System_NotImplementedException = "System.NotImplementedException";
        public const string Ms_T_System_EventArgs = "T:System.EventArgs";
        public const string Ms_e = "e";
        public const string Ms_sender = "sender";
        public const string Ms_Ms_IT_Dal_Base = "PriteZo.WELVANIX.ILM.Data.Dal.InstructionalTextDalBase";
        public const string Ms_Pritezo_BioPharma_Inc_ = "Contoso Research Inc.";
        public const string Ms_SpInstructionalTextDal_cs = "SpInstructionalTextDal.cs";
        public const string Ms_SP_GetLibraryContentAsXml = "SHAREPOINT: {0}.GetLibraryContentAsXml()";
        public const string Ms_SP_OnFacadePropertySet = "SHAREPOINT: {0}.OnFacadePropertySet - Data Arrived Event";
        public const string Ms_SP_GetLibraryDocument = "SHAREPOINT: {0}.GetLibraryDocument()";
        /// <summary>
        /// Takes two arguments: {0} for the type name and {1} for the kind of data that arrived.
        /// </summary>
        public const string Ms_SP_OnFacadePropertySet_Data_Arrived = "SHAREPOINT: {0}.OnFacadePropertySet - {1} Data Arrived Event";
        public const string Ms_GetLibraryDocumentAsync = "GetLibraryDocumentAsync";
        public const string Ms_SP_GetLibraryList = "SHAREPOINT: {0}.GetLibraryList()";
        public const string Ms_SP_GetAvailableLibraryWordDocFilenames = "SHAREPOINT: {0}.GetAvailableLibraryWordDocFilenames()";
        public const string Ms_GetAllLibraryDataFilenames = "SHAREPOINT: {0}.GetAllLibraryDataFilenames()";
        /// <summary>
        /// Ends with a space and has no placeholder beyond {0}; SharePointDal concatenates it with
        /// Ms_SP_Implementation before formatting, so the two read as one sentence.
        /// </summary>
        public const string Ms_SP_InitializeEnvironment = "SHAREPOINT: {0}.InitializeEnvironment: Configuring interfaces ";
        public const string Ms_SP_Implementation = "for SHAREPOINT implementation";
    }
}
