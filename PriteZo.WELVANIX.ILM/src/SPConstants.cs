/*
 * Holds the add-in's fixed text as compile-time constants: user-facing messages, status labels,
 * file names and format patterns. Because they are `const`, their values are copied into calling
 * code when that code is compiled, so changing one needs those callers recompiled too. Several
 * entries are composite format strings whose `{0}` and `{1}` slots are filled through
 * `string.Format`.
 */
namespace PriteZo.WELVANIX.ILM
{
    /// <summary>
    /// The class has only `const` members and no instance state, so it is read through the type
    /// name.
    /// </summary>
    public class SPConstants
    {
        /// <summary>
        /// Takes two arguments, which are joined with no separator: formatting with `C:\Cache\` and
        /// `Legal` gives `C:\Cache\Legal.Instructions.xml`.
        /// </summary>
        public const string MsInstructionalText = "{0}{1}.Instructions.xml";
        public const string DefaultSelection = "Select";
        public const string Addin_Name = "WELVANIX Intelligent Library Management";
        public const string Progress_Ready = "Ready";
        public const string InstructionalText = "Instructional Text";
        public const string ContentLibrary = "Content Library";
        public const string Update_Configuration_Message = "Updated Configurations will be used when all document instances are closed and re-open the documents.";
        /// <summary>
        /// The embedded `\n` splits this into two lines when it is shown.
        /// </summary>
        public const string Offline_Message = "Content will not be synchronized as you are not connected to SharePoint site. \nIf you want to connect SharePoint site, then click on (Yes) otherwise click on (No)";
        public const string Embedded_Message = "Configurations are not registered.";
        
        #region SharePoint Connection Other Status Messages
        
        public const string SharePoint_Invalid_Credentials = "The sign-in name and/or password does not match the one in the global account system. Please try again.";
        public const string SharePoint_Connection_Not_Established = "A connection to SharePoint cannot be established. Please check that the URL is correct and that you can connect to the applicable SharePoint site via a web browser.";
        /// <summary>
        /// Begins with a newline so it can be appended to another status message and start on its
        /// own line.
        /// </summary>
        public const string SharePoint_Cached_Files = "\nNOTE:  While the connection is down, the library content and instructional text will be made available from a local cache on your machine and therefore may not be up-to-date";
        public const string SharePoint_Disconnected = "You are not connected with specified SharePoint site url.To connect SharePoint site please click on 'Connect' button";
        /// <summary>
        /// Unlike its neighbours, this is a lowercase phrase fragment rather than a complete
        /// sentence.
        /// </summary>
        public const string Internet_Not_Available = "underlying connection was closed";
        #endregion SharePoint Connection Other Status Messages

        #region New Message Constants
        
        public const string MsMessage_No_CachedFiles_Available = "Error while connecting SharePoint. There is no cached files available. Please try again.";

        public const string MsMessage_WorkOffline = "Error occurred while connecting SharePoint. If you want to continue with cached files, then click on (OK) or to cancel the operation click on (Cancel).";

        public const string MsMessage_User_Not_Have_Access = "The provided user credentials do not have access to the site. If you want to continue with cached files, then click on (OK) or to cancel the operation click on (Cancel).";
        
        public const string MsMessage_User_Not_Have_Access_And_Missing_Cached_Files = "The provided user credentials do not have access to the site and there are no cached file(s) available. Please verify url, credentials and try again.";
        #endregion New Message Constants

        /// <summary>
        /// The verbatim string keeps the backslashes literal, and `%USERPROFILE%` stays unexpanded
        /// until passed through something like `Environment.ExpandEnvironmentVariables`. The
        /// trailing backslash lets a file name be appended directly, e.g. with
        /// `Ms_Technical_Tips_File` giving `%USERPROFILE%\Documents\TechnicalTips.docx`.
        /// </summary>
        public const string Ms_Path = @"%USERPROFILE%\Documents\";
        /// <summary>
        /// `{0}` takes a file name, e.g. `TechnicalTips.docx is not present, please synch from
        /// SharePoint`.
        /// </summary>
        public const string Ms_SharePoint_TechTipNotPresent = "{0} is not present, please synch from SharePoint";
        public const string Ms_BuiltIn_TechTipNotPresent = "{0} is not present, please reopen the  document";
        public const string Ms_Technical_Tips_File = "TechnicalTips.docx";
        public const string Ms_Reading_Tech_Tip_File_Path = "Reading technical tips file path";
        public const string Ms_Read_Tech_Tip_File_Path = "Read technical tips file path";
        public const string Ms_Opening_Tech_Tip_File = "Loading Technical Tips file";
        public const string Ms_Opened_Tech_Tip_File = "Technical Tips file has been loaded";
        public const string Ms_CheckFileIsOpen = "CheckFileIsOpen";
    }
}
