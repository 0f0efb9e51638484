/*
 * Collects the string constants that the extension and helper classes bring in with a static
 * using. They fall into message texts shown to the user, UseCase attribute arguments, composite
 * format strings passed to Logger.Log with the class name as {0}, and strings equal to method
 * parameter or member names. Some format strings are fragments whose placeholder numbers carry on
 * from the fragment before, so they only line up once concatenated.
 */
namespace PriteZo.WELVANIX.Office.Interop.Library
{
    /// <summary>
    /// Implements the constant class
    /// </summary>
    internal class Constant
    {
        #region Constant Values

        /// <summary>
        /// Prefix that ApplicationHelper.GetActiveDocument puts before the exception message it
        /// shows and logs when reading the active document throws.
        /// </summary>
        public const string Ms_BYPASS__ = "BYPASS: ";

        public const string Ms_No_active_document_found = "No active document found";

        public const string Ms_Active_document_found = "Active document found";

        public const string Ms_EXCEPTION__r_n = "EXCEPTION:\r\n";

        public const string Ms_application = "application";

        /// <summary>
        /// Argument of the UseCase attribute on ApplicationHelper; the values ending in 030-020 and
        /// 030-030 mark ContentControlExtension and DocumentExtension.
        /// </summary>
        public const string Ms_020_020_010_010_030_010 = "020-020-010-010-030-010";

        public const string Ms_ApplicationExtension_cs = "ApplicationExtension.cs";

        /// <summary>
        /// This entry and several below, such as delimiter, xPath, nodeToRetrieveIndexFor,
        /// mappedNode, forceLocks and process, equal parameter names of extension methods in this
        /// library, for example those of InteropStringExtension.GetUpdatedXPath.
        /// </summary>
        public const string Ms_namespacePrefix = "namespacePrefix";

        public const string Ms_delimiter = "delimiter";

        /// <summary>
        /// Default namespace prefix for GetUpdatedXPath: with ':' as delimiter,
        /// "/ns0:root/ns0:child" splits to "/ns0", and every occurrence of it is replaced, giving
        /// "/ns:root/ns:child".
        /// </summary>
        public const string Ms__ns = "/ns";

        public const string Ms_xPath = "xPath";

        /// <summary>
        /// Returned as Name by InteropStringExtension, so its log lines carry this text rather than
        /// that class's own name.
        /// </summary>
        public const string Ms_StringExtension = "StringExtension";

        public const string Ms___non_numbered_ = " (non-numbered)";

        public const string Ms_Heading__No_TOC_ = "Heading (No TOC)";

        public const string Ms_NA = "NA";

        public const string Ms_Table_Header_Text = "Table Header Text";

        public const string Ms_style = "style";

        public const string Ms_text = "text";

        public const string Ms_tag = "tag";

        public const string Ms_title = "title";

        public const string Ms_para = "para";

        public const string Ms_020_020_010_010_030_040 = "020-020-010-010-030-040";

        public const string Ms_ParagraphExtension_cs = "ParagraphExtension.cs";

        public const string Ms_LibraryFilterEventArgs = "LibraryFilterEventArgs";

        public const string Ms_args = "args";

        public const string Ms_value = "value";

        public const string Ms_key = "key";

        public const string Ms_variableName = "variableName";

        public const string Ms__dotx = ".dotx";

        public const string Ms_CPT_SCM_ICM = "PriteZo.WELVANIX.ICM";

        public const string Ms_wordDocument = "wordDocument";

        public const string Ms_activeDocId = "activeDocId";

        /// <summary>
        /// Message box text from DocumentExtension.ProcessActiveDoc when no tracked document
        /// matches; the next entry is shown when the document list itself is null, both under the
        /// Ms_Not_Applicable caption.
        /// </summary>
        public const string Ms_Supported_Document = "This feature is only available in a supported document!";

        public const string Ms_Feature_not_available = "Feature not available";

        public const string Ms_action = "action";

        public const string Ms_document = "document";

        public const string Ms_documentList = "documentList";

        public const string Ms_WordDocUniqueId = "WordDocUniqueId";

        /// <summary>
        /// Equals DocumentExtension's private LibraryFilter constant, the name of the document
        /// variable that GetFilterInformation reads and StoreFilterInformation writes; the entry
        /// above likewise equals its WordDocUniqueId constant.
        /// </summary>
        public const string Ms_LibraryFilter = "LibraryFilter";

        public const string Ms_020_020_010_010_030_030 = "020-020-010-010-030-030";

        public const string Ms_DocumentExtension_cs = "DocumentExtension.cs";

        public const string Ms_nodeToRetrieveIndexFor = "nodeToRetrieveIndexFor";

        public const string Ms_type = "type";

        public const string Ms_baseName = "baseName";

        public const string Ms_nodes = "nodes";

        public const string Ms_DeleteXmlBinding = "DeleteXmlBinding";

        public const string Ms_mappedNode = "mappedNode";

        public const string Ms_ns = "ns";

        public const string Ms_name = "name";

        public const string Ms_node = "node";

        public const string Ms_CustomXmlNodeExtension = "CustomXmlNodeExtension";

        public const string Ms_CustomXmlNodeExtension_cs = "CustomXmlNodeExtension.cs";

        public const string Ms_forceLocks = "forceLocks";

        public const string Ms_process = "process";

        /// <summary>
        /// Default prefix in RemoveCptPrefix, so "CPT:" is dropped with nothing put in its place,
        /// and the text given to elements created by CustomXmlNodeExtension.AddNode.
        /// </summary>
        public const string Ms_EmptyString = "";

        public const string Ms_defaultPrefix = "defaultPrefix";

        public const string Ms_ctrl = "ctrl";

        public const string Ms_controls = "controls";

        public const string Ms_control = "control";

        /// <summary>
        /// Title prefix skipped by ContentControlExtension.FirstOrDefault: it returns the first
        /// control whose title is null or lacks this prefix, the last control if every title has
        /// it, and null for an empty collection.
        /// </summary>
        public const string Ms_IT_ = "IT:";

        public const string Ms_contentControls = "contentControls";

        public const string Ms_contentControl = "contentControl";

        public const string Ms_ContentControlExtension = "ContentControlExtension";

        public const string Ms_020_020_010_010_030_020 = "020-020-010-010-030-020";

        public const string Ms_ContentControlExtension_cs = "ContentControlExtension.cs";

        public const string Ms___Three_Pipe = "|||";

        public const string Ms_Was_expecting_EventArgs_type_of_FilterEventArgs_ = "Was expecting EventArgs type of FilterEventArgs!";

        public const string Ms_System_ArgumentException = "System.ArgumentException";

        public const string Ms_020_020_010_010_010_050 = "020-020-010-010-010-050";

        public const string Ms_WordFilterInformation_cs = "WordFilterInformation.cs";

        public const string Ms_LibraryEventArgs = "LibraryEventArgs";

        public const string Ms_E_LibraryEvent = "E:LibraryEvent";

        public const string Ms_System_NotSupportedException = "System.NotSupportedException";

        public const string Ms_CPT_Core_Backone_Template_v1_0_01_docx = "CPT Core Backone Template v1-0.01.docx";

        public const string Ms_OnLibraryEvent = "OnLibraryEvent";

        public const string Ms_EventArgs = "EventArgs";

        public const string Ms_e = "e";

        public const string Ms_sender = "sender";

        public const string Ms_verdana = "verdana";

        public const string Ms_Column_ = "Column ";

        public const string Ms_Para_2_text = "Para 2 text";

        public const string Ms_Heading_2 = "Heading 2";

        public const string Ms_Para_1_text = "Para 1 text";

        public const string Ms_Heading_1 = "Heading 1";

        public const string Ms_This_is_test_document_ = "This is test document ";

        public const string Ms_Footer_text_goes_here = "Footer text goes here";

        public const string Ms_Header_text_goes_here = "Header text goes here";

        public const string Ms_WordContentControlApp = "WordContentControlApp";

        public const string Ms_020_020_010_010_010_030 = "020-020-010-010-010-030";

        #region Logging

        public const string Ms_OpenStreamAndInitialize = "OpenStreamAndInitialize";

        public const string Ms_Ms_Lib_Event_Args = "PriteZo.WELVANIX.Office.WordAddIn.Library.Events.LibraryEventArgs";

        public const string Ms_Pritezo_BioPharma_Inc_ = "Pritezo BioPharma Inc.";

        public const string Ms_WordApplication_cs = "WordApplication.cs";

        public const string Ms_ShowNextStyle_Found = "{0}.ShowNextStyle: FOUND [{1}]";

        public const string Ms_ShowNextStyle_Exiting = "{0}.ShowNextStyle: EXITING";

        public const string Ms_Creating_Word_App = "CREATING Word Application";

        public const string Ms_Word_App_Created = "CREATED Word Application";

        public const string Ms_Ctor = "ctor";

        public const string Ms_CreateDocumentAndInitialize = "{0}.CreateDocumentAndInitialize: ";

        public const string Ms_Lib_Event_Instance = "Was expecting a LibraryEventArgs instance!";

        /// <summary>
        /// First of three fragments: this one uses {0} and {1}, the next two use {2} and {3}. They
        /// must be joined before formatting with four arguments, because formatting the {2}
        /// fragment alone with fewer arguments throws FormatException.
        /// </summary>
        public const string Ms_OpenStreamAndInitialize_LibraryEvent = "{0}.OpenStreamAndInitialize: subscribes to {1}.LibraryEvent using the following:\r\n";

        public const string Ms_LibraryFolder = " + libraryFolder = {2}\r\n";

        public const string Ms_WordFilename = " + WordFilename = {3}";

        public const string Ms_OpenStreamAndInitialize_Invoking = "{0}.OpenStreamAndInitialize: invoking {1}.GetLibraryDocumentAsync";

        public const string Ms_Dispose = "{0}.Dispose: {1}";

        /// <summary>
        /// Joined with the next two fragments into one format string; {0} and {1} come from the
        /// first and last parts, and the middle part has no placeholders.
        /// </summary>
        public const string Ms_GetFilterInformation = "{0}.GetFilterInformation: retrieved the following filter from ";

        public const string Ms_Document_GetFilterInformation = "document by invoking Document.GetFilterInformation():\r\n";

        public const string Ms_FILTER_INFO = " + FILTER INFORMATION => [{1}] ";

        /// <summary>
        /// Used by ContentControlExtension.DeleteContentControl with {0} the class name, {1} the
        /// control's Tag and {2} its Title.
        /// </summary>
        public const string Ms_Deleting_Control = "{0}.DeleteContentControl: deleting control [{1}] ({2})";

        /// <summary>
        /// Used by CustomXmlNodeExtension.DeleteXmlBinding: {0} class name, {1} method name, {2}
        /// and {3} the BaseName and XPath of the parent node it deletes.
        /// </summary>
        public const string Ms_Deleting_CustomXmlNode = "{0}.{1}: DELETING CustomXmlNode BaseName=[{2}] XPath=[{3}]";

        /// <summary>
        /// DeleteXmlBinding writes this only after it has deleted a node, so early returns leave
        /// its ENTER line without a matching EXIT.
        /// </summary>
        public const string Ms_EXIT = "{0}.{1} << EXIT";

        public const string Ms_Not_Applicable = "NOT APPLICABLE";

        public const string Ms_Not_Assigned = "Not Assigned";

        public const string Ms_GetUpdatedXPath = "{0}.GetUpdatedXPath ";

        /// <summary>
        /// {1} appears before {0} here, so the order of the arguments, not their position in the
        /// text, decides which name lands where.
        /// </summary>
        public const string Ms_Lib_Event_Open_Stream_Initialize = "HANDLED<{1}.LibraryEvent>: handled by {0}.OpenStreamAndInitialize, will open ";

        #endregion Logging

        #endregion Constant Values
    }
}
