/*
 * Holds the library's shared compile-time constants: a few core values (a non-breaking-space
 * delimiter, action names, XML namespace URIs and their brace-wrapped forms), then a large "Mark
 * Strings" region of fixed literals. There is no behavior and no state; every member is a public
 * const. C# substitutes a const's value into calling code when that code is compiled, so a changed
 * value reaches other assemblies only after they are rebuilt. Some constants are built from others
 * at compile time, as EntitiesNsBrkt is from EntitiesNs. The mark strings mix message text,
 * composite format strings, XML and LDAP fragments, file and type names, and single punctuation
 * characters, all stored as plain text.
 */
using System;
using System.Collections.Generic;

namespace PriteZo.WELVANIX.Global.Common.Library.Constants
{
    /// <summary>
    /// Every member is a const, and C# makes consts implicitly static, so they are read as
    /// GlobalCommonConstants.Member. The class itself is neither static nor sealed, so it can still
    /// be instantiated or derived from, though an instance carries no data.
    /// </summary>
    public class GlobalCommonConstants
    {
        /// <summary>
        /// Char 160 is U+00A0, the non-breaking space. It prints like a space but is not equal to '
        /// ' (32), so splitting on ' ' never breaks on it. Char.IsWhiteSpace returns true for it,
        /// so String.Trim() removes it from the ends of a string.
        /// </summary>
        public const char ItDelimiter = (char)160;
        public const string Cpt_Addin_Name = "PriteZo.WELVANIX.ICM";

        /// <summary>
        /// Verbatim literal, so the backslashes are path separators rather than escapes. The path
        /// is absolute and fixed to one drive and folder.
        /// </summary>
        public const string TempOutputXml = @"C:\TEMP\TempOutput.xml";

        /// <summary>
        /// Ordinal string equality is case-sensitive, so a comparison against this value does not
        /// match "update" unless the caller compares ignoring case.
        /// </summary>
        public const string ActionUpdate = "Update";

        public const string ActionUnlock = "Unlock";

        /// <summary>
        /// Declared as a one-character string rather than a char, so it fits string-based APIs such
        /// as String.Split(string[], ...) and string concatenation.
        /// </summary>
        public const string ControlDelimiter = ":";

        /// <summary>
        /// XML namespaces are compared as exact strings, so any change in case, scheme or trailing
        /// slash makes a different namespace. Elements written with the old value would then no
        /// longer match.
        /// </summary>
        public const string EntitiesNs = "http://PriteZo.WELVANIX.Global.Common.Library.Entities/2015/09/";

        /// <summary>
        /// The "{uri}" wrapping is the expanded-name form that LINQ to XML parses into namespace
        /// plus local name. For example, EntitiesNsBrkt + "Record" converts to an XName whose
        /// Namespace is EntitiesNs and whose LocalName is "Record". The concatenation is folded at
        /// compile time.
        /// </summary>
        public const string EntitiesNsBrkt = "{" + EntitiesNs + "}";

        public const string Internal = "INTERNAL";

        /// <summary>
        /// The results namespace is separate from EntitiesNs. An element qualified with one never
        /// matches a lookup made with the other, even when the local names are the same.
        /// </summary>
        public const string ResultsNs = "http://PriteZo.WELVANIX.Global.Common.Library.Results/2015/09/";

        /// <summary>
        /// This is built from ResultsNs in the same way as EntitiesNsBrkt. Prefixing a local name
        /// with it gives an expanded name in the results namespace.
        /// </summary>
        public const string ResultsNsBrkt = "{" + ResultsNs + "}";

        public const string UnityContainerIdKey = "UnityContainerId";


        /// <summary>
        /// Main WordprocessingML namespace of Office Open XML, already in brace form. For example,
        /// WordOpenXmlFormatNsBrkt + "p" gives the expanded name of a paragraph element.
        /// </summary>
        public const string WordOpenXmlFormatNsBrkt = "{http://schemas.openxmlformats.org/wordprocessingml/2006/main}"; 
        #region Mark Strings

        public const string Ms_DataTemplate = "DataTemplate";
        public const string Ms_Criteria = "Criteria";
        public const string Ms_TemplateDefault = "TemplateDefault";
        public const string Ms_TemplateCollection = "TemplateCollection";
        public const string Ms_System_Windows_DependencyObject = "System.Windows.DependencyObject";
        public const string Ms_CriteriaTemplate_cs= "CriteriaTemplate.cs";
        /// <summary>
        /// Ends with a colon and a space, so text appended directly after it reads as a labelled
        /// line.
        /// </summary>
        public const string Ms_PERF_MON__ = "PERF-MON: ";
        public const string Ms_MessageEventArgs = "MessageEventArgs";
        /// <summary>
        /// "E:" and "T:" are the XML documentation ID prefixes for an event and a type. These
        /// values are ID strings, not references the compiler checks.
        /// </summary>
        public const string Ms_E_MonitorEvent = "E:MonitorEvent";
        public const string Ms_STOP= "STOP";
        public const string Ms_START= "START";
        public const string Ms_COMPLETED= "COMPLETED";
        public const string Ms_STARTED= "STARTED";
        public const string Ms_processName = "processName";
        public const string Ms_Starting_Performance_Monitoring = "Starting Performance Monitoring";
        public const string Ms_PerformanceMonitor = "PerformanceMonitor";
        public const string Ms_Second_Process_Completed= "Second Process Completed";
        public const string Ms_First_Process_Completed = "First Process Completed";
        public const string Ms_PerformanceMonitor_cs = "PerformanceMonitor.cs";
        /// <summary>
        /// Together with Ms____cn_ this forms an LDAP AND filter around a common name. "(&amp;(cn="
        /// + "Admins" + ")(objectCategory=group))" gives
        /// "(&amp;(cn=Admins)(objectCategory=group))", which matches group objects whose cn is
        /// Admins. Characters that LDAP filters treat as special are not escaped by these
        /// constants.
        /// </summary>
        public const string Ms___objectCategory_group__ = @")(objectCategory=group))";
        public const string Ms____cn_ = @"(&(cn=";
        public const string Ms_roleName = "roleName";
        /// <summary>
        /// Ms_memberOf and Ms_memberof differ only in letter case. Ordinal string equality is
        /// case-sensitive, so they are distinct values.
        /// </summary>
        public const string Ms_memberOf = "memberOf";
        public const string Ms_memberof = "memberof";
        /// <summary>
        /// Holds the literal characters space, plus, space, "name", space, plus, space. It is text,
        /// not a concatenation, so nothing is substituted for name.
        /// </summary>
        public const string Ms____name___ = @" + name + ";
        public const string Ms_groupList = "groupList";
        public const string Ms_role = "role";
        public const string Ms_identity = "identity";
        public const string Ms_WindowsPrincipalEx = "WindowsPrincipalEx";
        public const string Ms_T_System_Security_Principal_IIdentity = "T:System.Security.Principal.IIdentity";
        public const string Ms_httpContext = "httpContext";
        public const string Ms_PocServer = "PocServer";
        public const string Ms_DeveloperMachine = "DeveloperMachine";
        public const string Ms_COMPUTERNAME = "COMPUTERNAME";
        public const string Ms_USERNAME = "USERNAME";
        public const string Ms_IUser = "IUser";
        /// <summary>
        /// Starts with a space and ends with " =&gt; ", so it is meant to sit between other text
        /// rather than begin a line.
        /// </summary>
        public const string Ms__StorageResult_Ctor____ = @" StorageResult.Ctor => ";
        public const string Ms_Could_not_load_service_payload___Process_failed_ = "Could not load service payload - Process failed!";
        public const string Ms_Text = "Text";
        public const string Ms_Data = "Data";
        public const string Ms_Id = "Id";
        public const string Ms_ByteStream = "ByteStream";
        public const string Ms_Type = "Type";
        public const string Ms_IsSuccessful = "IsSuccessful";
        public const string Ms_DeveloperMessage = "DeveloperMessage";
        public const string Ms_FriendlyMessage = "FriendlyMessage";
        /// <summary>
        /// These two URIs differ from EntitiesNs and ResultsNs. XML qualified with these values
        /// belongs to different namespaces than XML qualified with the brace constants above.
        /// </summary>
        public const string Ms_http___Peltavan_Global_Common_Entities_2015_09_ = @"http://Peltavan.Global.Common.Entities/2015/09/";
        public const string Ms_http___Peltavan_Global_Common_Results_2015_09_ = @"http://Peltavan.Global.Common.Results/2015/09/";
        public const string Ms_Peltavan = "Peltavan";
        public const string Ms_Process_successful = "Process successful";
        public const string Ms_StorageResult = "StorageResult";
        public const string Ms_Global_Common_Library_Results_RequestResult = "PriteZo.WELVANIX.Global.Common.Library.Results.RequestResult";
        public const string Ms_StorageResult_cs = "StorageResult.cs";
        public const string Ms_LoggerEventArgs = "LoggerEventArgs";
        public const string Ms_E_LoggerEvent = "E:LoggerEvent";
        public const string Ms_System_MissingMemberException = "System.MissingMemberException";
        /// <summary>
        /// Holds the entity text "&amp;gt;" rather than a '&gt;' character. It appears as '&gt;'
        /// only where the text is decoded as XML or HTML; written raw, the five characters show as
        /// they are.
        /// </summary>
        public const string Ms_DEBUG__gt__ = "DEBUG=&gt; ";
        public const string Ms_TextWriterLogger_cs = "TextWriterLogger.cs";
        public const string Ms_repositoryPath = "repositoryPath";
        public const string Ms_ERROR_OCCURRED = "ERROR OCCURRED";
        /// <summary>
        /// Both this message and Ms_Aborted name an expected event-args type and end with
        /// "ABORTED". They are fixed text with no format placeholders.
        /// </summary>
        public const string Ms_Exception_Args = "Log4Net.LogMessage: was expecting ExceptionEventArgs! ABORTED";
        public const string Ms_NOT_SUPPORTED = "NOT SUPPORTED";
        public const string Ms_Aborted = "Log4Net.Log: Was expecting Log4NetEventArgs - ABORTED";
        /// <summary>
        /// In a .NET custom DateTime format, the quoted '.log' is copied literally and the leading
        /// '.' and dashes pass through. Formatting a date with it gives a dot, the four-digit year,
        /// month and day joined by dashes, then ".log".
        /// </summary>
        public const string Ms__yyyy_MM_dd__log_ = @".yyyy-MM-dd'.log'";
        public const string Ms_fileLocation = "fileLocation";
        public const string Ms_Log4Net_cs = "Log4Net.cs";
        public const string Ms_DefaultDiagnostics_cs = "DefaultDiagnostics.cs";
        public const string Ms___LOGGER_ = "::LOGGER:";
        public const string Ms_SingleQuote = "'";
        public const string Ms_Overview = "Overview";
        public const string Ms_Value = "Value";
        public const string Ms_Name = "Name";
        public const string Ms_ExportLogger_cs = "ExportLogger.cs";
        public const string Ms_tabName = "tabName";
        public const string Ms_columnNames = "columnNames";
        public const string Ms_tab = "tab";
        /// <summary>
        /// From here through the window settings, each value is one fixed spreadsheet XML fragment.
        /// Several are closing tags only, so a well-formed document needs each one appended after
        /// its matching opening text, in nesting order.
        /// </summary>
        public const string Ms___data_ = @"</data>";
        public const string Ms__data_ = @"<data>";
        public const string Ms___Worksheet_ = @"</Worksheet>";
        public const string Ms___WorksheetOptions_ = @"</WorksheetOptions>";
        public const string Ms__ProtectScenarios_False__ProtectScenarios_ = @"<ProtectScenarios>False</ProtectScenarios>";
        public const string Ms__ProtectObjects_False__ProtectObjects_ = @"<ProtectObjects>False</ProtectObjects>";
        public const string Ms__DoNotDisplayGridlines__ = @"<DoNotDisplayGridlines/>";
        public const string Ms__Selected__ = @"<Selected/>";
        public const string Ms___Table_ = @"</Table>";
        public const string Ms_cellwidth = "cellwidth";
        public const string Ms_dt = "dt";
        public const string Ms_sw = "sw";
        public const string Ms_wsName = "wsName";
        public const string Ms___Workbook_ = @"</Workbook>";
        public const string Ms___Styles_ = @"</Styles>";
        /// <summary>
        /// Colors written as "#RRGGBB" hex. #FFFFFF is white and #000000 is black.
        /// </summary>
        public const string Ms__FF6A6A_ = @"#FF6A6A";
        public const string Ms__FFFFFF_ = @"#FFFFFF";
        public const string Ms___Borders_ = @"</Borders>";
        public const string Ms__000000_ = @"#000000";
        public const string Ms__Borders_ = @"<Borders>";
        public const string Ms___Style_ = @"</Style>";
        public const string Ms__Protection__ = @"<Protection/>";
        public const string Ms__NumberFormat__ = @"<NumberFormat/>";
        public const string Ms__Interior__ = @"<Interior/>";
        public const string Ms__Font__ = @"<Font/>";
        public const string Ms__Borders__ = @"<Borders/>";
        public const string Ms__Styles_ = @"<Styles>";
        public const string Ms___ExcelWorkbook_ = @"</ExcelWorkbook>";
        public const string Ms__ProtectWindows_False__ProtectWindows_ = @"<ProtectWindows>False</ProtectWindows>";
        public const string Ms__ProtectStructure_False__ProtectStructure_ = @"<ProtectStructure>False</ProtectStructure>";
        public const string Ms__WindowTopY_90__WindowTopY_ = @"<WindowTopY>90</WindowTopY>";
        public const string Ms__WindowTopX_0__WindowTopX_ = @"<WindowTopX>0</WindowTopX>";
        public const string Ms__WindowWidth_19035__WindowWidth_ = @"<WindowWidth>19035</WindowWidth>";
        public const string Ms__WindowHeight_9210__WindowHeight_ = @"<WindowHeight>9210</WindowHeight>";
        public const string Ms___DocumentProperties_ = @"</DocumentProperties>";
        public const string Ms__Version_11_9999__Version_ = @"<Version>11.9999</Version>";
        public const string Ms__Created_2013_01_09T19_14_19Z__Created_ = @"<Created>2013-01-09T19:14:19Z</Created>";
        public const string Ms__LastAuthor_Try_Not_Catch__LastAuthor_ = @"<LastAuthor>Try Not Catch</LastAuthor>";
        public const string Ms_http___www_w3_org_TR_REC_html40_ = @"http://www.w3.org/TR/REC-html40\";
        /// <summary>
        /// Both this value and Ms_application_vnd_xls are MIME media-type strings for spreadsheet
        /// content. Ms_content_disposition is the HTTP header name that pairs with
        /// Ms_Attachement_File.
        /// </summary>
        public const string Ms_application_ms_excel = "application/ms-excel";
        public const string Ms_content_disposition = "content-disposition";
        public const string Ms____wbName___ = @" + wbName + ";
        public const string Ms_CellWidth = "CellWidth";
        public const string Ms_wbName = "wbName";
        public const string Ms_tables = "tables";
        public const string Ms_Workbook = "Workbook";
        public const string Ms_application_vnd_xls = "application/vnd.xls";
        public const string Ms_strName = "strName";
        public const string Ms_result = "result";
        public const string Ms_ExcelExportLogger = "ExcelExportLogger";
        /// <summary>
        /// Full type and interface names like this one are plain text. They do not follow a renamed
        /// type, and a mismatch shows up only when the string is compared at run time.
        /// </summary>
        public const string Ms_Ms_IExport_Logger = "PriteZo.WELVANIX.Global.Common.Library.Loggers.Export.IExportLogger";
        public const string Ms_ExcelExportLogger_cs = "ExcelExportLogger.cs";
        public const string Ms_Was_expecting_type_ConvertStringEventArgs = "Was expecting type ConvertStringEventArgs";
        public const string Ms_Global_Common_Library_Interfaces_IConvertString = "PriteZo.WELVANIX.Global.Common.Library.Interfaces.IConvertString";
        public const string Ms_ConvertStringNop_cs = "ConvertStringNop.cs";
        /// <summary>
        /// A space followed by an opening parenthesis, so appended text reads as a parenthesised
        /// note.
        /// </summary>
        public const string Ms__Two_OpenBracket = " (";
        public const string Ms_Unknown_Encoding__ = "Unknown Encoding: ";
        public const string Ms_System_Xml_XmlException = "System.Xml.XmlException";
        public const string Ms_bytes = "bytes";
        public const string Ms_str = "str";
        public const string Ms_reader = "reader";
        public const string Ms_type = "type";
        /// <summary>
        /// Like the other message prefixes ending in ": ", it expects the offending value to be
        /// appended.
        /// </summary>
        public const string Ms_Source_type_not_supported__ = "Source type not supported: ";
        public const string Ms_System_NotSupportedException = "System.NotSupportedException";
        public const string Ms_implements_IEnumerable = "implements IEnumerable";
        public const string Ms_Failed_to_deserialize__ = "Failed to deserialize: ";
        public const string Ms_TS = "TS";
        public const string Ms_source = "source";
        public const string Ms_Failed_to_serialize__ = "Failed to serialize: ";
        public const string Ms_Ms_Serialization_Exception = "System.Runtime.Serialization.SerializationException";
        public const string Ms_knownTypes = "knownTypes";
        public const string Ms_encoding = "encoding";
        public const string Ms_obj = "obj";
        public const string Ms_SerializationHelper_cs = "SerializationHelper.cs";
        public const string Ms_resourceName = "resourceName";
        public const string Ms_020_020_010_030_090_010 = "020-020-010-030-090-010";
        public const string Ms_EmbeddedResourceHelper_cs = "EmbeddedResourceHelper.cs";
        public const string Ms_localFile = "localFile";
        public const string Ms_sslPolicyErrors = "sslPolicyErrors";
        public const string Ms_chain = "chain";
        public const string Ms_certificate = "certificate";
        public const string Ms_password = "password";
        public const string Ms_login = "login";
        public const string Ms_server = "server";
        public const string Ms_serverName = "serverName";
        public const string Ms_receive_ok = "receive ok";
        public const string Ms_complete = "complete";
        public const string Ms_PocLocation = "PocLocation";
        public const string Ms_MyPassword = "MyPassword";
        public const string Ms_MyLogin = "MyLogin";
        public const string Ms_FtpUtil_cs = "FtpUtil.cs";
        public const string Ms_Local_File_Not_Found = "not found";
        public const string Ms_No_parent_for_root = "No parent for root";
        public const string Ms_ext = "ext";
        public const string Ms_FTPdirectory = "FTPdirectory";
        public const string Ms_timestamp = "timestamp";
        public const string Ms_Dash = "-";
        public const string Ms_dir = "dir";
        public const string Ms_permission = "permission";
        public const string Ms_size = "size";
        public const string Ms_Unable_to_parse_line__ = "Unable to parse line: ";
        public const string Ms_line = "line";
        public const string Ms_Period = ".";
        public const string Ms_anonymous = "anonymous";
        public const string Ms_ftp___ = "ftp://";
        public const string Ms_ftp = "ftp";
        /// <summary>
        /// The check this message describes treats a directory path as valid only if it begins with
        /// Ms_Oblic, the forward slash.
        /// </summary>
        public const string Ms_Directory_should_start_with__ = "Directory should start with /";
        public const string Ms_dirpath = "dirpath";
        public const string Ms__already_exists = " already exists";
        public const string Ms_Target_file_ = "Target file ";
        public const string Ms_Source_and_target_are_the_same = "Source and target are the same";
        public const string Ms____source___ = @" + source + ";
        public const string Ms_System_IO_FileNotFoundException = "System.IO.FileNotFoundException";
        public const string Ms_newName = "newName";
        public const string Ms_550 = "550";
        public const string Ms_File_not_specified = "File not specified";
        public const string Ms_Target_file_already_exists = "Target file already exists";
        public const string Ms_targetFI = "targetFI";
        public const string Ms_localFI = "localFI";
        public const string Ms_file = "file";
        public const string Ms_PermitOverwrite = "PermitOverwrite";
        public const string Ms_sourceFilename = "sourceFilename";
        public const string Ms_Oblic = @"/";
        public const string Ms_fi = "fi";
        public const string Ms__not_found = " not found";
        public const string Ms_File_ = "File ";
        public const string Ms____localFilename___ = @" + localFilename + ";
        public const string Ms_System_ApplicationException = "System.ApplicationException";
        public const string Ms_targetFilename = "targetFilename";
        public const string Ms_localFilename = "localFilename";
        /// <summary>
        /// These are ordinary (non-verbatim) literals, so "\r" is a single carriage-return
        /// character, "\r\n" is CR plus LF, and Ms__n is a single LF.
        /// </summary>
        public const string Ms__r = "\r";
        public const string Ms__r_n = "\r\n";
        public const string Ms_directory = "directory";
        public const string Ms_Password = "Password";
        public const string Ms_Username = "Username";
        public const string Ms_Hostname = "Hostname";
        public const string Ms_FtpClient_cs = "FtpClient.cs";
        public const string Ms_ZipEventArgs = "ZipEventArgs";
        public const string Ms_FileSystemEventArgs = "FileSystemEventArgs";
        /// <summary>
        /// These are file-name wildcard patterns. "*.*" matches every file name in .NET directory
        /// searches, and "IWS.*" matches names starting with "IWS." with any extension.
        /// </summary>
        public const string Ms_IWS__ = "IWS.*";
        public const string Ms___Three_Star = "*.*";
        public const string Ms_bullet = "bullet";
        public const string Ms_FileUtil_cs = "FileUtil.cs";
        public const string Ms_tag = "tag";
        public const string Ms_xml = "xml";
        public const string Ms_columnName = "columnName";
        public const string Ms_row = "row";
        public const string Ms_Main = "Main";
        public const string Ms_index = "index";
        public const string Ms_sequence = "sequence";
        /// <summary>
        /// The XML Schema namespace URI, used to qualify XSD elements. Like the other namespace
        /// strings, it must match exactly.
        /// </summary>
        public const string Ms_http___www_w3_org_2001_XMLSchema = "http://www.w3.org/2001/XMLSchema";
        public const string Ms_column = "column";
        public const string Ms_dataSet = "dataSet";
        public const string Ms__n = "\n";
        public const string Ms_searchTerm = "searchTerm";
        public const string Ms_elements = "elements";
        public const string Ms_xmlns = "xmlns";
        /// <summary>
        /// Single characters such as the pipe, caret, at sign, hash and tilde are kept as strings,
        /// not chars. They concatenate directly and suit string-based Split and Replace overloads.
        /// </summary>
        public const string Ms_Pipe = @"|";
        public const string Ms_delimiter = "delimiter";
        public const string Ms_attribName = "attribName";
        public const string Ms_childElementName = "childElementName";
        public const string Ms__Two_Space = ", ";
        public const string Ms_elementName = "elementName";
        public const string Ms_searchFor = "searchFor";
        public const string Ms_Double = "Double";
        public const string Ms_Guid = "Guid";
        public const string Ms_DateTime = "DateTime";
        public const string Ms_ns = "ns";
        public const string Ms_element = "element";
        /// <summary>
        /// Each row and closing tag starts with CRLF, so each lands on its own line.
        /// "&lt;table&gt;" + "\r\n&lt;row&gt;" + "\r\n&lt;/row&gt;" + "\r\n&lt;/table&gt;" yields
        /// four lines: &lt;table&gt;, &lt;row&gt;, &lt;/row&gt;, &lt;/table&gt;.
        /// </summary>
        public const string Ms__r_n__table_ = "\r\n</table>";
        public const string Ms__r_n__row_ = "\r\n</row>";
        public const string Ms__r_n_row_ = "\r\n<row>";
        public const string Ms__table_ = @"<table>";
        public const string Ms__columns = " columns";
        public const string Ms_KeyValues_with_ = "KeyValues with ";
        public const string Ms_cols = "cols";
        public const string Ms_keyValues = "keyValues";
        /// <summary>
        /// A verbatim regular expression: a literal colon, then a lazy capture up to the first '('.
        /// On "M:Foo.Bar(int)" group 1 captures "Foo.Bar". Because the capture is lazy, it stops at
        /// the first parenthesis, not the last.
        /// </summary>
        public const string Ms_Nine_OpenBracket = @"\:(.*?)\(";
        public const string Ms_Index = "Index";
        public const string Ms_Cell = "Cell";
        public const string Ms_EnrollmentData = "EnrollmentData";
        public const string Ms_Row = "Row";
        /// <summary>
        /// Namespace URN of the spreadsheet XML format that the fragments above belong to. Element
        /// names such as Row, Cell and Index would be qualified with it.
        /// </summary>
        public const string Ms_urn_schemas_microsoft_com_office_spreadsheet = "urn:schemas-microsoft-com:office:spreadsheet";
        /// <summary>
        /// Read as a .NET regular expression, "^#" matches only a '#' at the start of the input.
        /// Ms_Caret alone matches the start position.
        /// </summary>
        public const string Ms__Two_Hash = @"^#";
        public const string Ms_Caret = @"^";
        public const string Ms_AtRate = @"@";
        public const string Ms_Hash = @"#";
        public const string Ms_Tiled = @"~";
        public const string Ms_XElementExtension_cs = "XElementExtension.cs";
        public const string Ms_node = "node";
        public const string Ms_TreeNodeExtension_cs = "TreeNodeExtension.cs";
        public const string Ms_TestResults = "TestResults";
        public const string Ms_Space = " ";
        public const string Ms_iisexpress_exe = "iisexpress.exe";
        public const string Ms_Exe_Path = @"C:\Program Files (x86)\IIS Express\iisexpress.exe";
        /// <summary>
        /// These pieces match parts of reflected generic type names. Type.ToString() on a
        /// List&lt;string&gt; gives "System.Collections.Generic.List`1[System.String]", where "`1"
        /// is the CLR arity suffix for one type parameter.
        /// </summary>
        public const string Ms_System_ = "System.";
        public const string Ms_System_Collections_Generic_ = "System.Collections.Generic.";
        public const string Ms_Greater_Than = ">";
        public const string Ms_CloseSquareBracket = "]";
        public const string Ms_Less_Than = "<";
        public const string Ms__1_ = "`1[";
        public const string Ms_valueToConvert = "valueToConvert";
        public const string Ms_maxLength = "maxLength";
        public const string Ms_value2 = "value2";
        public const string Ms_value1 = "value1";
        public const string Ms_StringExtension_cs = "StringExtension.cs";
        public const string Ms_isCloseStream = "isCloseStream";
        public const string Ms_sourceStream = "sourceStream";
        public const string Ms_stream = "stream";
        public const string Ms_StreamExtension_cs = "StreamExtension.cs";
        public const string Ms_path = "path";
        public const string Ms_caption = "caption";
        public const string Ms_log4NetUtil = "log4NetUtil";
        public const string Ms_Data_holds_child_control_offset_in_parent = "Data holds child control offset in parent";
        public const string Ms_panel = "panel";
        public const string Ms_DockPanelExtension_cs = "DockPanelExtension.cs";
        public const string Ms_Int32 = "Int32";
        public const string Ms_String = "String";
        public const string Ms_collection = "collection";
        public const string Ms_srchForBytes = "srchForBytes";
        public const string Ms_offset = "offset";
        public const string Ms_srchFor = "srchFor";
        public const string Ms_content = "content";
        public const string Ms_filename = "filename";
        public const string Ms_byteStream = "byteStream";
        public const string Ms_byteString = "byteString";
        public const string Ms_characters = "characters";
        public const string Ms_decodeString = "decodeString";
        public const string Ms_endTag = "endTag";
        public const string Ms_startTag = "startTag";
        public const string Ms_memArray = "memArray";
        public const string Ms_ByteExtension_cs = "ByteExtension.cs";
        public const string Ms_destFolder = "destFolder";
        public const string Ms_Mocks = "Mocks";
        public const string Ms_Embedded = "Embedded";
        public const string Ms_folder = "folder";
        public const string Ms_fileName = "fileName";
        public const string Ms_Was_expecting_type_FolderEventArgs = "Was expecting type FolderEventArgs";
        /// <summary>
        /// Includes the leading dot, so it can be appended to a bare assembly name or compared with
        /// a file extension directly.
        /// </summary>
        public const string Ms__dll = ".dll";
        public const string Ms_assembly = "assembly";
        /// <summary>
        /// This differs from Ms_Was_expecting_type_FolderEventArgs only in the case of the first
        /// letter, so the two values are not interchangeable in case-sensitive comparisons.
        /// </summary>
        public const string Ms_was_expecting_type_FolderEventArgs  = "was expecting type FolderEventArgs";
        public const string Ms_System_ArgumentException = "System.ArgumentException";
        public const string Ms_FolderEventArgs =  "FolderEventArgs";
        public const string Ms_assemblies = "assemblies";
        public const string Ms_AssemblyExtension_cs= "AssemblyExtension.cs";
        public const string Ms_log = "log";
        public const string Ms_ContentControlOnEnterExit__ = "ContentControlOnEnterExit()";
        public const string Ms_020_020_010_030_070_180 = "020-020-010-030-070-180";
        public const string Ms_Log4NetEventArgs_cs = "Log4NetEventArgs.cs";
        public const string Ms_Embedded_Files = "Embedded.Files";
        public const string Ms_FolderEventArgs_cs = "FolderEventArgs.cs";
        public const string Ms_EXCEPTION_in = "EXCEPTION in";
        public const string Ms_ExceptionEventArgs = "ExceptionEventArgs";
        public const string Ms_ExceptionEventArgs_cs = "ExceptionEventArgs.cs";
        public const string Ms_CheckBoxEvent_cs = "CheckBoxEvent.cs";
        public const string Ms_020_020_010_030_070_040 = "020-020-010-030-070-040";
        public const string Ms_ButtonEventArgs_cs = "ButtonEventArgs.cs";
        public const string Ms_data = "data";
        public const string Ms_BasicDataEventArgs = "BasicDataEventArgs";
        public const string Ms_BasicDataEventArgs_cs = "BasicDataEventArgs.cs";
        public const string Ms_list = "list";
        public const string Ms_KeyValue = "KeyValue";
        public const string Ms_020_020_010_030_060_060 = "020-020-010-030-060-060";
        public const string Ms_KeyValue_cs = "KeyValue.cs";
        /// <summary>
        /// Windows environment references are written %NAME%, with this character on both sides of
        /// the variable name.
        /// </summary>
        public const string Ms_Percent = @"%";
        public const string Ms_EnvironmentVariable = "EnvironmentVariable";
        public const string Ms_020_020_010_030_060_020 = "020-020-010-030-060-020";
        public const string Ms_EnvironmentVariable_cs = "EnvironmentVariable.cs";
        public const string Ms_System_String = "System.String";
        public const string Ms_record = "record";
        public const string Ms_text = "text";
        public const string Ms_id = "id";
        public const string Ms_DataRecord = "DataRecord";
        public const string Ms_DataRecord_cs = "DataRecord.cs";
        public const string Ms_xmlData = "xmlData";
        public const string Ms_xmlString = "xmlString";
        public const string Ms_DataContainer = "DataContainer";
        public const string Ms_DataContainer_cs = "DataContainer.cs";
        public const string Ms_COPIED = "COPIED";
        public const string Ms_Copy_to_Clipboard = "Copy to Clipboard";
        public const string Ms_MouseEventArgs = "MouseEventArgs";
        public const string Ms_KeyEventArgs = "KeyEventArgs";
        public const string Ms_lParam = "lParam";
        public const string Ms_wParam = "wParam";
        public const string Ms_Msg = "Msg";
        public const string Ms_hWnd = "hWnd";
        /// <summary>
        /// Hwnd, Msg, wParam and lParam are the field names of the Win32 MSG structure, and the
        /// value here is the name of the Windows user-interface system DLL.
        /// </summary>
        public const string Ms_User32_dll = "User32.dll";
        public const string Ms_020_020_010_030_030_020 = "020-020-010-030-030-020";
        public const string Ms_IAppSettings_cs = "IAppSettings.cs";
        public const string Ms_stringToTranslate = "stringToTranslate";
        public const string Ms_Test = "Test";
        public const string Ms_MAP_Test = "MAP:Test";
        public const string Ms_Boolean = "Boolean";
        public const string Ms_name = "name";
        public const string Ms_Environment = "Environment";
        public const string Ms_filteredStartsWith = "filteredStartsWith";
        public const string Ms_value = "value";
        public const string Ms_key = "key";
        public const string Ms_appSettings = "appSettings";
        /// <summary>
        /// Lowercase. bool.ToString() returns "True", so a case-sensitive comparison of that output
        /// against this value fails, while bool.Parse accepts either case.
        /// </summary>
        public const string Ms_true = "true";
        public const string Ms_System_NotImplementedException = "System.NotImplementedException";
        public const string Ms_020_020_010_030_030_010 = "020-020-010-030-030-010";
        public const string Ms_DefaultAppSettings_cs = "DefaultAppSettings.cs";
        public const string Ms_ProcessorTemplate_cs = "ProcessorTemplate.cs";
        public const string Ms_FactoryProcessor_cs = "FactoryProcessor.cs";
        public const string Ms_T_System_EventArgs = "T:System.EventArgs";
        public const string Ms_Global_Common_Library_Interfaces_ICommandBase = "PriteZo.WELVANIX.Global.Common.Library.Interfaces.ICommandBase";
        public const string Ms_CommandBase_cs = "CommandBase.cs";
        public const string Ms_TextBoxBehavior_GotFocus__processing_control = "TextBoxBehavior.GotFocus: processing control";
        public const string Ms_Scroll = "Scroll";
        public const string Ms_ListBoxBehavior_GotFocus__processing_control = "ListBoxBehavior.GotFocus: processing control";
        public const string Ms_HelloWorld = "HelloWorld";
        public const string Ms_ListBoxBehavior_cs = "ListBoxBehavior.cs";
        public const string Ms_HandleEventAggregatorCommandCanExecute = "HandleEventAggregatorCommandCanExecute";
        public const string Ms_HandleEventAggregatorCommandExecute = "HandleEventAggregatorCommandExecute";
        public const string Ms_Global_Common_Library_Interfaces_IViewModel = "PriteZo.WELVANIX.Global.Common.Library.Interfaces.IViewModel";
        public const string Ms_ViewModelBase_cs = "ViewModelBase.cs";
        /// <summary>
        /// These are WPF pack-URI component paths of the form "/AssemblyName;component/path".
        /// Ms_Generic_Xml names a different assembly than the two that follow, so it resolves only
        /// when that assembly is loaded.
        /// </summary>
        public const string Ms_Generic_Xml = "/Peltavan.SdtmTdmPoC.Implementation;component/ResourceFiles/Templates.Generic.xaml";
        public const string Ms_Component_Style = "/PriteZo.WELVANIX.Global.Common.Library;component/ResourceFiles/ComponentStyle.Generic.xaml";
        public const string Ms_Lib_Component = "/PriteZo.WELVANIX.Global.Common.Library;component/ResourceFiles/ButtonStyle.Generic.xaml";
        public const string Ms_ControlEventArgs = "ControlEventArgs";
        public const string Ms_E_ControlEvent = "E:ControlEvent";
        public const string Ms_E_Loaded = "E:Loaded";
        public const string Ms_view = "view";
        public const string Ms_Global_Common_Library_Base_ClassBase = "PriteZo.WELVANIX.Global.Common.Library.Base.ClassBase";
        public const string Ms_Global_Common_Library_Interfaces_IPresenter = "PriteZo.WELVANIX.Global.Common.Library.Interfaces.IPresenter";
        public const string Ms_TViewModel = "TViewModel";
        public const string Ms_TView = "TView";
        public const string Ms_PresenterBase_cs = "PresenterBase.cs";
        public const string Ms_container = "container";
        /// <summary>
        /// Ends with ": " for an appended detail. The two longer IocContainer messages are complete
        /// sentences with nothing to append.
        /// </summary>
        public const string Ms_IocContainer_GetNewContainer__ = "IocContainer.GetNewContainer: ";
        public const string Ms_IOC_Get_New_Container = "IocContainer.GetNewContainer: Creating/Initializing the Unity Container";
        public const string Ms_Container = "Container";
        public const string Ms_IOC_Container_Initialize = "IocContainer.Initialize: Creating/Initializing the Unity Container";
        public const string Ms_IocContainer_cs = "IocContainer.cs";
        public const string Ms_ex = "ex";
        public const string Ms_ExceptionBase_Throw___Failed_to_resolve_ = "ExceptionBase.Throw - Failed to resolve ";
        public const string Ms_Exception_Base = "ExceptionBase.Throw - Could not locate a constructor for ";
        public const string Ms_World = "World";
        public const string Ms_Hello_World = "Hello World";
        public const string Ms_System_Exception = "System.Exception";
        public const string Ms_para = "para";
        public const string Ms_TException = "TException";
        public const string Ms_Global_Common_Library_Interfaces_IErrorBase = "PriteZo.WELVANIX.Global.Common.Library.Interfaces.IErrorBase";
        public const string Ms_ExceptionBase_cs = "ExceptionBase.cs";
        public const string Ms_Event = "Event";
        public const string Ms_args = "args";
        public const string Ms_methodName = "methodName";
        public const string Ms_logger = "logger";
        public const string Ms_020_020_010_030_070_090 = "020-020-010-030-070-090";
        public const string Ms_TPayload = "TPayload";
        public const string Ms_EventBase_cs = "EventBase.cs";
        public const string Ms_Global_Common_Library_Interfaces_IBasicData = "PriteZo.WELVANIX.Global.Common.Library.Interfaces.IBasicData";
        public const string Ms_EventArgBase_cs = "EventArgBase.cs";
        public const string Ms_isDisposing = "isDisposing";
        public const string Ms_System_IDisposable = "System.IDisposable";
        public const string Ms_Action = "Action";
        public const string Ms_DisposableBase_cs = "DisposableBase.cs";
        public const string Ms_Ms_ICommand_Processor = "PriteZo.WELVANIX.Global.Common.Library.Interfaces.ICommandProcessor";
        public const string Ms_CommandProcessorBase_cs = "CommandProcessorBase.cs";
        public const string Ms_System_EventArgs = "System.EventArgs";
        public const string Ms_GetLibraryResourceText__ = "GetLibraryResourceText()";
        public const string Ms_CloseBracket = ")";
        public const string Ms_parameters = "parameters";
        public const string Ms_message = "message";
        public const string Ms_sender = "sender";
        public const string Ms_EventArgs = "EventArgs";
        public const string Ms_e = "e";
        public const string Ms_action = "action";
        public const string Ms_func = "func";
        public const string Ms_T = "T";
        public const string Ms_EmptyString = "";
        /// <summary>
        /// "`1" is the arity suffix the CLR adds to the name of a generic type with one type
        /// parameter. Ms__1_ adds the opening square bracket that begins the type-argument list in
        /// reflected names.
        /// </summary>
        public const string Ms__1 = "`1";
        public const string Ms_ClassBase_cs = "ClassBase.cs";
        public const string Ms_useCaseId = "useCaseId";
        public const string Ms_UseCaseAttribute = "UseCaseAttribute";
        public const string Ms_020_020_010_030_010_010 = "020-020-010-030-010-010";
        public const string Ms_Pritezo_BioPharma_Inc_ = "Example Biotech Ltd.";
        public const string Ms_UseCaseAttribute_cs = "UseCaseAttribute.cs";
        /// <summary>
        /// A composite format string that needs at least four arguments; string.Format throws
        /// FormatException if fewer are passed. Format(Ms_Call_Publish, "Order", "Saved", "Shop",
        /// "Run") gives "PUBLISH&lt;Order&gt;Saved: called by Shop.Run()".
        /// </summary>
        public const string Ms_Call_Publish = @"PUBLISH<{0}>{1}: called by {2}.{3}()";
        /// <summary>
        /// A visible placeholder text in angle brackets. It is an ordinary string, distinct from a
        /// null reference.
        /// </summary>
        public const string Ms_Null = @"<null>";
        public const string Ms_DragDrop = @"DragDrop";
        /// <summary>
        /// Takes three arguments. "A", "IFoo", "Foo" gives "A.GetConcrete&lt;IFoo&gt;: returning
        /// concrete class [Foo]".
        /// </summary>
        public const string Ms_GetConcrete = @"{0}.GetConcrete<{1}>: returning concrete class [{2}]";
        /// <summary>
        /// Ends with a comma and a space, and Ms_EventSender begins in lowercase, so the two read
        /// as one sentence when appended. Formatting this one with "A", "IFoo", "Foo" gives
        /// "A.GetConcrete&lt;IFoo&gt;: Foo derives from CommandBase, ".
        /// </summary>
        public const string Ms_CommandBase = @"{0}.GetConcrete<{1}>: {2} derives from CommandBase, ";
        public const string Ms_EventSender = @"will set Sender, Args, EventArgs, and EventSender";
        public const string Ms_Process_Handling = @"{0}.Process: handling processing";
        /// <summary>
        /// Two placeholders. "mode", "fast" gives "Key:mode = Value:fast".
        /// </summary>
        public const string Ms_Key_Value = @"Key:{0} = Value:{1}";
        /// <summary>
        /// The argument lands inside square brackets, so "mode" gives "[mode] NOT FOUND!". An empty
        /// argument gives "[] NOT FOUND!".
        /// </summary>
        public const string Ms_Not_Found = @"[{0}] NOT FOUND!";
        /// <summary>
        /// Plain message text with no placeholder. The key name DialogCaption is fixed inside the
        /// text.
        /// </summary>
        public const string Ms_App_Config_Not_Set = @"App.Config key=[DialogCaption] not set";
        public const string Ms_StartXml = @"StartXml={0}";
        public const string Ms_EndXml = @"EndXml={0}";
        public const string Ms_EXCEPTION = @"EXCEPTION";
        public const string Ms_Path_Monitored = @"Path will be monitored, files handled by 020-010-080-010-020 HandlerFileSystemWatcher()";
        /// <summary>
        /// Two spaces separate the two parts. "host", "a.txt" gives "FTP Upload: host  Filename:
        /// a.txt".
        /// </summary>
        public const string Ms_FTP_Upload = @"FTP Upload: {0}  Filename: {1}";
        public const string Ms_Response = @"Response: {0}";
        public const string Ms_FTP_Error = @"FTP ERROR! {0}";
        /// <summary>
        /// This joins three arguments with ".Libraries." and a dot. "App", "Data", "x.xml" gives
        /// "App.Libraries.Data.x.xml".
        /// </summary>
        public const string Ms_Libraries = @"{0}.Libraries.{1}.{2}";
        /// <summary>
        /// Index 1 appears twice and index 0 last, so the first argument is the message and the
        /// second the type name. "failed", "Order" gives
        /// "SerializationHelper.ToXml&lt;Order&gt;(Order obj): failed ", with a trailing space.
        /// </summary>
        public const string Ms_SerializationHelper = @"SerializationHelper.ToXml<{1}>({1} obj): {0} ";
        /// <summary>
        /// In a verbatim literal the doubled quote is one '"' character, so the value ends with an
        /// opening quote. "attachment;filename=\"" + "report" + Ms_Xml gives
        /// attachment;filename="report.xml", with Ms_Xml supplying the closing quote.
        /// </summary>
        public const string Ms_Attachement_File = @"attachment;filename=""";
        public const string Ms_Xml = @".xml""";
        /// <summary>
        /// One placeholder for the registration name. "main" gives "You must register
        /// IFileInformation for name [main]".
        /// </summary>
        public const string Ms_Register_IFileInfo = @"You must register IFileInformation for name [{0}]";
        /// <summary>
        /// Common-name attribute prefix of an LDAP distinguished name. For example, a distinguished
        /// name beginning "CN=Admins," yields the common name Admins after this prefix up to the
        /// first comma.
        /// </summary>
        public const string Ms_CN = @"CN=";
        #endregion

    }
}
