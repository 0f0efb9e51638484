/*
 * Collects the assembly's string literals as const fields on one class, so messages and names are
 * spelled in one place. The values fall into groups: dashed use-case identifiers passed to the
 * UseCase attribute, source file and member names, XML element and attribute names, separators and
 * line breaks, and composite format strings whose numbered placeholders the caller fills. Nothing
 * here holds state. StreamHelper, StringHelper and XElementHelper take their use-case identifiers
 * from this class, along with the method names they pass to LogAndPublish.
 */
namespace PriteZo.WELVANIX.Office.WordAddIn.Library
{
    /// <summary>
    /// Internal, so only code in this assembly can reference these names. Every member is const, so
    /// it is fixed at build time and cannot be reassigned.
    /// </summary>
    internal class Constant
    {
        public const string Ms_System_EventArgs = @"System.EventArgs";
        public const string Ms_cancel = @"cancel";
        public const string Ms_document = @"document";
        public const string Ms_DefaultWordDocumentManager = @"DefaultWordDocumentManager";
        /// <summary>
        /// Each dashed identifier is a use-case code. The field name repeats the value with
        /// underscores in place of dashes, so if a value changes the name should change with it, or
        /// the two will disagree.
        /// </summary>
        public const string Ms_020_020_010_030_110_050 = @"020-020-010-030-110-050";
        public const string Ms__IWordDocument = @" IWordDocument";
        public const string Ms_IWordDocumentManager = @"IWordDocumentManager";
        public const string Ms_DefaultWordDocumentManager_cs = @"DefaultWordDocumentManager.cs";
        public const string Ms_InstructionalTextEventArgs = @"InstructionalTextEventArgs";
        public const string Ms_020_020_010_030_110_020 = @"020-020-010-030-110-020";
        public const string Ms_DefaultInstructionalTextBll_cs = @"DefaultInstructionalTextBll.cs";
        public const string Ms__ERROR_ = @"!ERROR!";
        public const string Ms_T_System_EventArgs = @"T:System.EventArgs";
        public const string Ms_String = @"String";
        public const string Ms_System_NotImplementedException = @"System.NotImplementedException";
        public const string Ms_args = @"args";
        public const string Ms_Global_Common_Library_Interfaces_IDiagnostic = @"PriteZo.WELVANIX.Global.Common.Library.Interfaces.IDiagnostic";
        public const string Ms_DefaultDiagnostic_cs = @"DefaultDiagnostic.cs";
        public const string Ms_E_ContentControlEvent = @"E:ContentControlEvent";
        public const string Ms_Pipe = @"|";
        public const string Ms_sender = @"sender";
        public const string Ms_T = @"T";
        public const string Ms_FilterInformation = @"FilterInformation";
        public const string Ms_BLL_successfully_processed_data = @"BLL successfully processed data";
        public const string Ms_ContentControlEventArgs = @"ContentControlEventArgs";
        public const string Ms_e = @"e";
        public const string Ms_020_020_010_030_110_010 = @"020-020-010-030-110-010";
        public const string Ms_DefaultContentControlBll_cs = @"DefaultContentControlBll.cs";
        public const string Ms_020_020_010_030_090_050 = @"020-020-010-030-090-050";
        public const string Ms_XElementHelper_cs = @"XElementHelper.cs";
        public const string Ms_content = @"content";
        public const string Ms_020_020_010_030_090_030 = @"020-020-010-030-090-030";
        public const string Ms_StringHelper_cs = @"StringHelper.cs";
        public const string Ms_filename = @"filename";
        public const string Ms_dataStream = @"dataStream";
        public const string Ms_020_020_010_030_090_020 = @"020-020-010-030-090-020";
        public const string Ms_StreamHelper_cs = @"StreamHelper.cs";
        public const string Ms_val = @"val";
        public const string Ms_pStyle = @"pStyle";
        public const string Ms_NA = @"NA";
        /// <summary>
        /// Without the @ prefix the escapes become real characters. This is a carriage return plus
        /// a line feed, two characters long, whereas a verbatim literal would keep the four
        /// characters backslash, r, backslash, n.
        /// </summary>
        public const string Ms__r_n = "\r\n";
        public const string Ms_Space = @" ";
        public const string Ms_p = @"p";
        public const string Ms_attributeName = @"attributeName";
        public const string Ms_elementName = @"elementName";
        public const string Ms_020_020_010_030_080_060 = @"020-020-010-030-080-060";
        public const string Ms_WordXElementExtension_cs = @"WordXElementExtension.cs";
        public const string Ms_DocumentType = @"DocumentType";
        /// <summary>
        /// Produces a blank line, a row of tildes on its own line, then a line break, giving a
        /// visible divider between two blocks of text.
        /// </summary>
        public const string Ms__r_n_r_n________________________r_n = "\r\n\r\n~~~~~~~~~~~~~~~~~~~~~~~\r\n";
        public const string Ms__r_n_r_n = "\r\n\r\n";
        public const string Ms_instructionList = @"instructionList";
        public const string Ms_parentStyle = @"parentStyle";
        public const string Ms_element = @"element";
        public const string Ms_text = @"text";
        public const string Ms_isInstructionalText = @"isInstructionalText";
        public const string Ms_yes = @"yes";
        public const string Ms_isChildHeader = @"isChildHeader";
        public const string Ms_title = @"title";
        public const string Ms_tag = @"tag";
        public const string Ms_style = @"style";
        public const string Ms_123DocTypeValue = @"123DocTypeValue";
        public const string Ms_xmlData = @"xmlData";
        public const string Ms_020_020_010_030_080_020 = @"020-020-010-030-080-020";
        public const string Ms_InstructionalTextExtension_cs = @"InstructionalTextExtension.cs";
        public const string Ms_L = @"L";
        public const string Ms_Comma = @",";
        public const string Ms_System_String = @"System.String";
        /// <summary>
        /// Plain message text with no placeholders, so it can be logged as is without formatting.
        /// </summary>
        public const string Ms_Ms_Error_Filter_Info = @"ERROR: Could not parse stored filter information!";
        public const string Ms_filterInfo = @"filterInfo";
        public const string Ms_LibraryFilterEventArgs = @"LibraryFilterEventArgs";
        public const string Ms_020_020_010_030_070_150 = @"020-020-010-030-070-150";
        public const string Ms_LibraryFilterEventArgs_cs = @"LibraryFilterEventArgs.cs";
        public const string Ms_row = @"row";
        public const string Ms_020_020_010_030_070_060 = @"020-020-010-030-070-060";
        public const string Ms_ContentControlEventArgs_cs = @"ContentControlEventArgs.cs";
        public const string Ms_column2Name = @"column2Name";
        public const string Ms_column1Name = @"column1Name";
        public const string Ms_tableName = @"tableName";
        public const string Ms_wordOpenXml = @"wordOpenXml";
        public const string Ms_TwoColumnTable = @"TwoColumnTable";
        public const string Ms_EmptyString = @"";
        public const string Ms_t = @"t";
        public const string Ms_tc = @"tc";
        public const string Ms_tr = @"tr";
        public const string Ms_body = @"body";
        public const string Ms_020_020_010_030_060_110 = @"020-020-010-030-060-110";
        public const string Ms_TwoColumnTable_cs = @"TwoColumnTable.cs";
        public const string Ms_filteredList = @"filteredList";
        public const string Ms_020_020_010_030_060_100 = @"020-020-010-030-060-100";
        /// <summary>
        /// These two are shaped as file search patterns: a fixed prefix followed by *.*, which
        /// matches any name starting with that prefix whatever its extension.
        /// </summary>
        public const string Ms_XmlPicture___ = @"XmlPicture*.*";
        public const string Ms_GeneralLibrary___ = @"GeneralLibrary*.*";
        public const string Ms_TempFileCleanup_cs = @"TempFileCleanup.cs";
        public const string Ms_EventArgs = @"EventArgs";
        public const string Ms_Pobje = @"Pobje";
        public const string Ms_Pobjsender = @"Pobjsender";
        public const string Ms_020_020_010_030_060_040 = @"020-020-010-030-060-040";
        public const string Ms_Pritezo_BioPharma_Inc_ = @"Pritezo BioPharma Inc.";
        public const string Ms_FilterInformation_cs = @"FilterInformation.cs";
        /// <summary>
        /// This string, the next one and Ms_Filter_Info are fragments. The first uses placeholder
        /// {0} and Ms_Filter_Info uses {1}, so formatting Ms_Filter_Info with string.Format needs
        /// at least two arguments or it throws FormatException.
        /// </summary>
        public const string Ms_GetFilterInformation = @"{0}.GetFilterInformation: retrieved the following filter from ";
        public const string Ms_Invoking_Document = "document by invoking Document.GetFilterInformation():\r\n";
        public const string Ms_Filter_Info = " + FILTER INFORMATION => [{1}] \r\n";
        /// <summary>
        /// Takes three arguments in order. With string.Format, supplying fewer than three throws
        /// FormatException.
        /// </summary>
        public const string Ms_Children = @"{0}  {1}  Children:{2}";
        /// <summary>
        /// {0} takes a name. The text records that a MessageEvent was handled in that object's
        /// Initialize method.
        /// </summary>
        public const string Ms_MessageEvent = @"HANDLED<MessageEvent>: handled by {0}.Initialize()";
        public const string Ms_ADDED = @"ADDED: {0}";
        /// <summary>
        /// Ends with a trailing space after "only", so any text appended reads on directly. On its
        /// own the sentence stops short.
        /// </summary>
        public const string Ms_Not_Processed = @"NOT PROCESSED: {0} is not supported, only ";
        public const string Ms_File_Save = @"FileIoType.FileSaved is processed";
        public const string Ms_Deleted = @"DELETED: {0}";
        /// <summary>
        /// A regular literal, so {0} and {1} are separated by a real line break and a tab, which
        /// puts the second value on the next line, indented.
        /// </summary>
        public const string Ms_Error = "ERROR: {0}\r\n\t{1}";
        public const string Ms_Second_Attempt = @"DELETED: {0} SECOND ATTEMPT";
        public const string Ms_Could_Not_Delete = "ERROR: Could not delete {0}\r\n\t{1}";
        public const string Ms_Heading3 = @"Heading 3";
        /// <summary>
        /// These three hold method names that the file helpers pass as the third argument to
        /// LogAndPublish. They are plain text, so renaming a method leaves the logged name
        /// unchanged until the constant is edited too.
        /// </summary>
        public const string Ms_SaveAsFile = @"SaveAsFile";
        public const string Ms_SaveBinaryFileAndRaiseMessageEvent = @"SaveBinaryFileAndRaiseMessageEvent";
        public const string Ms_SaveAndRaiseMessageEvent = @"SaveAndRaiseMessageEvent";
        /// <summary>
        /// The ProcessContentControl and HandleContentControlEvent messages below start with {0},
        /// which the caller fills. Several end mid-sentence with a trailing space or word, ready
        /// for further text.
        /// </summary>
        public const string Ms_ProcessContentControl = @"{0}.ProcessContentControl: Was expecting ContentControlEventArgs!";
        public const string Ms_ProcessCC_Using_Source = @"{0}.ProcessContentControl: using the Source=[{1}] ";
        public const string Ms_Configured_Dal = @"DAL=[{0}] (configured in App.Config)";
        public const string Ms_ContentControlEvent_Subscribed = @"{0}.ProcessContentControl: subscribed to ContentControlEvent";
        public const string Ms_GetAvailableContentAsync = @" Calling {0}.GetAvailableContentAsync()";
        public const string Ms_CC_Event_Handled = @"HANDLED<ContentControlEvent>: {0}";
        public const string Ms_Handle_CC_Event = @".HandleContentControlEvent()";
        public const string Ms_Not_Supported = @"NOT PROCESSED: {0} is not supported!  Only ";
        public const string Ms_DalDataReceived = @"BllDalEventType.DalDataReceived is processed";
        public const string Ms_Handle_CCEvent = @"{0}.HandleContentControlEvent: ";
        public const string Ms_Dal_Data_Recieved = @"Received data from the DAL -> message: {0} Payload type: {1}";
        public const string Ms_Handle_CC_Changing_Event = @"{0}.HandleContentControlEvent: Changing event type to ";
        public const string Ms_BllDataReceived = @"BllDataReceived (unsubscribe ContentControlEvent)";
        /// <summary>
        /// Verbatim, so the backslashes stay literal path separators. {0} takes a base directory,
        /// and the result is a path to CptDiag.txt inside a CptLibraries folder.
        /// </summary>
        public const string Ms_CptLibraries = @"{0}\CptLibraries\CptDiag.txt";
        public const string Ms_ProcessInstructionalTextAsync = @"{0}.ProcessInstructionalTextAsync(sender,e)";
        public const string Ms_GetInstructionalData = @"{0}.GetInstructionalData(sender,e)";
        public const string Ms_Process_Entered = @"{0}.Process: Entered";
        public const string Ms_Process_Word_Document = @"{0}.Process: Word document container with locally scoped IOC created.  ";
        public const string Ms_Invoking_Word_Document = @"Invoking wordDocument.Initialize()";
        public const string Ms_Bypass_Document = @"{0}.Process: BYBASS: Document is not a CPT!";
        public const string Ms_Word_Doc_Collection = @"{0}.Process: Word document container added to WordDocuments collection";
    }  
}
