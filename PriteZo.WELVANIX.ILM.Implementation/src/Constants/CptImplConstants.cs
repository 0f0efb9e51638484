/*
 * Declares one class of public const strings shared by other code: status and log texts, composite
 * format strings with numbered placeholders, file extensions and search patterns, raw XML
 * fragments, Word style names, event and parameter names, and full type names kept as text. There
 * is no state and no method; every member is a compile-time constant, so the C# compiler copies
 * each value into every assembly that references it, and a changed value only takes effect once
 * those assemblies are rebuilt. Many messages are split across consecutive constants that end
 * mid-sentence, and their placeholders keep counting from one piece to the next. Editing one piece
 * on its own can therefore break the sentence, or change how many format arguments the joined text
 * needs.
 */
namespace PriteZo.WELVANIX.ILM.Implementation.Constants
{
    /// <summary>
    /// Public and non-static, with the implicit parameterless constructor, but no member needs an
    /// instance: const members are implicitly static and are read as CptImplConstants.Ms_Name.
    /// </summary>
    public class CptImplConstants
    {
        // String
        public const string Ms_String = "String";

        /// <summary>
        /// Identifier-like values such as isClosing and StudyName compare with == ordinally and
        /// case-sensitively, so "IsClosing" or "studyname" would not match them.
        /// </summary>
        public const string Ms_isClosing = "isClosing";

        public const string Ms_StudyName = "StudyName";

        public const string Ms_btnCptPanel = "btnCptPanel";

        public const string Ms_TitlePage = "TitlePage";

        public const string Ms_TechTipDockPosition = "TechTipDockPosition";

        public const string Ms_Technical_Tips = "Technical Tips";

        public const string Ms_ITDocPosition = "ITDocPosition";

        public const string Ms_ObjectivesAndEndpoints = "ObjectivesAndEndpoints";

        public const string Ms_CPT_ICM_LibraryMgmt = "CPT.ICM.LibraryMgmt";

        public const string Ms_Log4NetEventArgs = "Log4NetEventArgs";

        public const string Ms_LibraryFilterEventArgs = "LibraryFilterEventArgs";

        /// <summary>
        /// Both values begin with a period and end with a colon and a space, so they fit between a
        /// class name in front and a message behind, giving text such as "X.ContentControlOnExit:
        /// started".
        /// </summary>
        public const string Ms__ContentControlOnExit__ = ".ContentControlOnExit: ";

        public const string Ms__ContentControlOnEnter__ = ".ContentControlOnEnter: ";

        /// <summary>
        /// Uses the XML documentation ID form, where a T: prefix marks a type; the E: values
        /// further down use the same form for events, and Ms_System_EventArgs at 713 is the same
        /// type name without the prefix.
        /// </summary>
        public const string Ms_T_System_EventArgs = "T:System.EventArgs";

        public const string Ms_ContentControlOnEnterExit__ = "ContentControlOnEnterExit()";

        public const string Ms_Processed_CC_OnExit = ".ContentControlOnEnterExit: PROCESS DONE >>>>>>>>>>>";

        /// <summary>
        /// Ends with a carriage return, line feed and tab, so anything appended starts on a new,
        /// indented line; Ms_Processed_CC_OnExit above is its closing marker and ends with no line
        /// break.
        /// </summary>
        public const string Ms_Processing_CC_On_Exit = ".ContentControlOnEnterExit: PROCESSING STARTED <<<<<<<<\r\n\t";

        public const string Ms_NoData = "NoData";

        public const string Ms_isOnExit = "isOnExit";

        public const string Ms_contentControl = "contentControl";

        /// <summary>
        /// The same three letters appear in parentheses at the end of Ms_Handled_TreeEvent at 1271.
        /// </summary>
        public const string Ms_NOP = "NOP";

        public const string Ms_CPT_Library_Management = "CPT Library Management";

        /// <summary>
        /// Dashed digit groups like this one are kept as whole strings, each declared just before a
        /// constant holding a .cs file name; nothing in this class splits them or gives their
        /// segments a meaning.
        /// </summary>
        public const string Ms_020_010_010_110 = "020-010-010-110";

        /// <summary>
        /// File-name constants like this one hold a bare name with its extension and no folder;
        /// they are plain text, so renaming the file itself leaves them unchanged.
        /// </summary>
        public const string Ms_WordDocumentImplementation_cs = "WordDocumentImplementation.cs";

        public const string Ms_cancel = "cancel";

        public const string Ms_doc = "doc";

        public const string Ms_ThisAddInEventArgs = "ThisAddInEventArgs";

        public const string Ms_DocManager = "DocManager";

        public const string Ms_librarymgmt_templateutil = "librarymgmt.templateutil";

        public const string Ms_020_010_010_100 = "020-010-010-100";

        public const string Ms_ThisAddInImplementation_cs = "ThisAddInImplementation.cs";

        public const string Ms_InstructionalTextViewModel_cs = "InstructionalTextViewModel.cs";

        /// <summary>
        /// Holds a namespace-qualified type name in the form Type.FullName gives for a non-generic,
        /// non-nested type; renaming or moving that type leaves this string as it is, so any lookup
        /// by it stops matching.
        /// </summary>
        public const string Ms_Global_Common_Library_Base_ViewModelBase = "PriteZo.WELVANIX.Global.Common.Library.Base.ViewModelBase";

        public const string Ms_CptMainUserControlViewModel_cs = "CptMainUserControlViewModel.cs";

        public const string Ms_SHOW_XML_FILE = "SHOW XML FILE";

        public const string Ms_Process_Xml_File = "The XML file does not exist - you must process first";

        public const string Ms_Select_folder_to_store_package_in = "Select folder to store package in";

        public const string Ms_TRANSFER_PACKAGE = "TRANSFER PACKAGE";

        /// <summary>
        /// Begins with a space and holds only the end of a sentence, so it needs a preceding piece;
        /// on its own it reads " the library first!".
        /// </summary>
        public const string Ms__the_library_first_ = " the library first!";

        public const string Ms_ea = "ea";

        /// <summary>
        /// Like the other full type names here, this is plain text; the compiler does not check
        /// that the named type exists.
        /// </summary>
        public const string Ms_Ms_Library_Base = "PriteZo.WELVANIX.Common.Library.Processors.Libraries.LibraryBase";

        public const string Ms_ProcessorSavePkg_cs = "ProcessorSavePkg.cs";

        public const string Ms_COULD_NOT_LOAD = "COULD NOT LOAD";

        public const string Ms_Set_Content_Team_CPT = "You must set the file location for the content team CPT";

        /// <summary>
        /// The three file-location messages, for the content team, tech-enabled and master files,
        /// are complete sentences with no placeholders, so they can be shown as they are.
        /// </summary>
        public const string Ms_Set_Tech_Enable_CPT = "You must set the file location for the tech-enabled CPT";

        public const string Ms_You_must_set_a_file_location_for_the_master_CPT = "You must set a file location for the master CPT";

        public const string Ms_Processing_TEMPLATE__default_ = "Processing TEMPLATE (default)";

        /// <summary>
        /// Ends with a space after ContentControlBase, so a name or detail appended directly stays
        /// a separate word.
        /// </summary>
        public const string Ms_Process_Refresh_Library_List = "ProcessorRefreshLibraryList.Process: Resolving ContentControlBase ";

        public const string Ms_Processing_Refresh_Library = "Processing Refresh Library";

        public const string Ms_020_010_010_070_020_080 = "020-010-010-070-020-080";

        public const string Ms_ProcessorRefreshLibraryList_cs = "ProcessorRefreshLibraryList.cs";

        /// <summary>
        /// The data tags come as a closer here and an opener at 115; written around a body they
        /// give "&lt;data&gt;body&lt;/data&gt;". Because they are raw text, nothing escapes XML
        /// special characters such as &lt; or &amp; placed between them.
        /// </summary>
        public const string Ms___data_ = "</data>";

        public const string Ms_document = "document";

        public const string Ms__data_ = "<data>";

        public const string Ms_020_010_010_070_020_060 = "020-010-010-070-020-060";

        public const string Ms_ProcessorLibraryTables_cs = "ProcessorLibraryTables.cs";

        public const string Ms_Template = "Template";

        public const string Ms_ContentTeam = "ContentTeam";

        public const string Ms_Master = "Master";

        public const string Ms_Select_a_Library_file = "Select a Library file";

        public const string Ms_Process_Lib_File_Select = "ProcessorLibraryFileSelect.Process: handling processing";

        public const string Ms_Processing_Library_File_Selection = "Processing Library File Selection";

        public const string Ms_ProcessorLibraryFileSelect = "ProcessorLibraryFileSelect";

        public const string Ms_020_010_010_070_020_050 = "020-010-010-070-020-050";

        public const string Ms_ProcessorLibraryFileSelect_cs = "ProcessorLibraryFileSelect.cs";

        public const string Ms_heading = "heading";

        /// <summary>
        /// These are paragraph style names written with their spaces and parentheses; string
        /// equality is exact, so "Heading 2", "Heading 2 (non-numbered)" and "Heading (No TOC)" at
        /// 233 are three distinct values.
        /// </summary>
        public const string Ms_Heading_2__non_numbered_ = "Heading 2 (non-numbered)";

        public const string Ms_Table_Header_Text = "Table Header Text";

        public const string Ms_Heading_1 = "Heading 1";

        /// <summary>
        /// This constant and Ms_Right at 443 hold non-ASCII characters, so this source file must
        /// stay in an encoding that keeps them, such as UTF-8; a lossy re-save would change both
        /// values.
        /// </summary>
        public const string Ms_SolidCube = "■";

        public const string Ms________________________Tiled = "~~~~~~~~~~~~~~~~~~~~~~~";

        /// <summary>
        /// Two Windows line breaks (CR LF CR LF) leave one blank line between the text before and
        /// after; Ms__r_n_r_n_r_n at 483 leaves two.
        /// </summary>
        public const string Ms__r_n_r_n = "\r\n\r\n";

        /// <summary>
        /// Begins with a space and ends with the extension, so appending it to a base name such as
        /// "Protocol" gives "Protocol (IT).docx".
        /// </summary>
        public const string Ms___IT__docx = " (IT).docx";

        public const string Ms_Converting_Instructionalal_text_XML_to_Word = "Converting Instructionalal text XML to Word";

        public const string Ms_ProcessorItXmlToWord = "ProcessorItXmlToWord";

        public const string Ms_020_010_010_070_020_040 = "020-010-010-070-020-040";

        public const string Ms_ProcessorItXmlToWord_cs = "ProcessorItXmlToWord.cs";

        public const string Ms_list = "list";

        public const string Ms_filterInfo = "filterInfo";

        public const string Ms_customTags = "customTags";

        public const string Ms_Invoking_base_HandleLibraryTreeData_sender_e_ = "Invoking base.HandleLibraryTreeData(sender,e)";

        /// <summary>
        /// Begins with a colon, so appending it to a name yields a compound such as "Name:Table";
        /// Ms__Formatted at 763 follows the same pattern.
        /// </summary>
        public const string Ms__Table = ":Table";

        public const string Ms_Iterate_Through_List = "Iterating through list by filename to construct list to process";

        public const string Ms_Getting_denormalized_list_of_all_tree_data = "Getting denormalized list of all tree data";

        public const string Ms__STARTED_______ = " STARTED <<<<< ";

        public const string Ms__HandleLibraryTreeData_sender_e_ = ".HandleLibraryTreeData(sender,e)";

        public const string Ms__rObjectives_r_aEndpoints_r_a = "\rObjectives\r\u0007Endpoints\r\u0007";

        /// <summary>
        /// A URN used as an XML namespace name only has to match character for character, including
        /// case, wherever elements in it are created or queried.
        /// </summary>
        public const string Ms_urn_cpt_variables = "urn:cpt:variables";

        public const string Ms_library = "library";

        /// <summary>
        /// A wildcard search pattern of the kind Directory.GetFiles takes. Ms__docx at 821 is the
        /// extension with its dot, as Path.GetExtension returns it, and Ms_docx at 603 has no dot;
        /// the three are not interchangeable.
        /// </summary>
        public const string Ms___docx = "*.docx";

        public const string Ms_Process__ = "Process()";

        public const string Ms_CPT_Instructional = "CPT_Instructional";

        public const string Ms__n_n = "\n\n";

        /// <summary>
        /// Begins with a hyphen, so it is appended to a base name that has no extension: "Library"
        /// becomes "Library-Formatted.xml".
        /// </summary>
        public const string Ms__Formatted_xml = "-Formatted.xml";

        public const string Ms_GetLibraryResourceText__ = "GetLibraryResourceText()";

        public const string Ms_Unable_to_disambiguate = "Unable to disambiguate";

        public const string Ms_wordOpenXml = "wordOpenXml";

        public const string Ms_content = "content";

        public const string Ms_parent = "parent";

        /// <summary>
        /// Two pipes here and three in Ms___Three_Pipe; splitting "a|||b" on "||" alone gives "a"
        /// and "|b", leaving a stray pipe, so text holding the three-pipe form cannot be split
        /// cleanly with this value.
        /// </summary>
        public const string Ms__Two_Pipe = "||";

        public const string Ms___Three_Pipe = "|||";

        /// <summary>
        /// Begins with a period so a class name goes in front; the dashes only draw a rule in the
        /// message.
        /// </summary>
        public const string Ms__Process____________________________________ = ".Process: ----------------------------------";

        public const string Ms_Objective_and_Endpoints = "Objective and Endpoints";

        public const string Ms_ProcessorGenericUse = "ProcessorGenericUse";

        public const string Ms_CustomXmlEventArgs = "CustomXmlEventArgs";

        public const string Ms_020_010_010_070_010_020 = "020-010-010-070-010-020";

        public const string Ms_ProcessorGenericUse_cs = "ProcessorGenericUse.cs";

        public const string Ms_Document_Generation = "http://schemas.WordDocumentGenerator.com/DocumentGeneration";

        public const string Ms_020_010_010_070_020_100 = "020-010-010-070-020-100";

        public const string Ms_ProcessorWordToXml_cs = "ProcessorWordToXml.cs";

        public const string Ms_EXCEPTION = "EXCEPTION";

        public const string Ms_INVALID_CHARACTER_FOUND = "INVALID CHARACTER FOUND";

        public const string Ms_Heading__No_TOC_ = "Heading (No TOC)";

        public const string Ms_NOT_FOUND = "NOT FOUND";

        /// <summary>
        /// This value is a space and an opening bracket, and Ms___Three_OpenSquareBracket a colon,
        /// space and bracket; each opens a bracketed value whose closing "]" comes from elsewhere,
        /// as in "Name [value]".
        /// </summary>
        public const string Ms__Two_OpenSquareBracket = " [";

        public const string Ms___Three_OpenSquareBracket = ": [";

        public const string Ms_cpt_instructional = "cpt_instructional";

        public const string Ms_This_document_is_a_common_protocol_template = "This document is a common protocol template";

        public const string Ms_Disclaimer = "Disclaimer";

        public const string Ms_CPTInstructional = "CPTInstructional";

        public const string Ms_control = "control";

        public const string Ms_020_010_010_070_020_030 = "020-010-010-070-020-030";

        public const string Ms_ProcessorItCptToXml_cs = "ProcessorItCptToXml.cs";

        /// <summary>
        /// Closes a wordData element and ends the line with CR LF, so the next written text starts
        /// on a fresh line.
        /// </summary>
        public const string Ms___wordData__r_n = "</wordData>\r\n";

        public const string Ms_Oblic = "/";

        /// <summary>
        /// Colon-ended prefixes such as H:, I:, IT:, CPT: and CPTLIB: do not overlap:
        /// "IT:x".StartsWith("I:") is false because the second character differs, and
        /// "CPTLIB:x".StartsWith("CPT:") is false at the fourth.
        /// </summary>
        public const string Ms_H_ = "H:";

        public const string Ms_I_ = "I:";

        /// <summary>
        /// "md_instructions" at 277 starts with this value, so a StartsWith("md_") test is also
        /// true for it; where the two must be told apart, test the longer value first.
        /// </summary>
        public const string Ms_md_ = "md_";

        public const string Ms_Heading_2 = "Heading 2";

        public const string Ms_NoNum_Head2 = "NoNum:Head2";

        public const string Ms_body = "body";

        /// <summary>
        /// The bare end-of-cell mark described at 181: a carriage return followed by BEL.
        /// </summary>
        public const string Ms__r_a = "\r\u0007";

        /// <summary>
        /// One ASCII space; Ms__Two_Space, Ms___Three_Space and Ms____Four_Space hold two, three
        /// and four, and Trim() removes every one of them.
        /// </summary>
        public const string Ms_Space = " ";

        public const string Ms_hidden_text = "hidden text";

        public const string Ms_md_instructions = "md_instructions";

        public const string Ms_head = "head";

        public const string Ms_Protocol_Synopsis = "Protocol Synopsis";

        public const string Ms_NA = "NA";

        public const string Ms_wordApp = "wordApp";

        public const string Ms_Processing_Content_Control_List = "Processing Content Control List";

        public const string Ms_020_010_010_070_020_020 = "020-010-010-070-020-020";

        public const string Ms_ProcessorContentControlList_cs = "ProcessorContentControlList.cs";

        public const string Ms_Default = "Default";

        public const string Ms_020_010_010_070_100 = "020-010-010-070-100";

        public const string Ms_FactoryProcessor_cs = "FactoryProcessor.cs";

        public const string Ms_Processing_Library_To_XML_conversion = "Processing Library To XML conversion";

        public const string Ms_ProcessorLibraryToXml = "ProcessorLibraryToXml";

        /// <summary>
        /// These values, with Ms___control_Tag____, Ms__control_Tag_Replace_, Ms___Trim___,
        /// Ms___control_Title____ and others below, hold braces and parentheses shaped like C#
        /// interpolation, but as constants they are literal characters and nothing in them is
        /// evaluated. If one is passed to String.Format as the format, an unpaired "{" or "}"
        /// throws FormatException, because composite formatting needs "{{" and "}}" for literal
        /// braces.
        /// </summary>
        public const string Ms____xml = ")}.xml";

        public const string Ms_Authoring = "Authoring";

        public const string Ms___library_ = "</library>";

        /// <summary>
        /// The bulletList, controlList and variables fragments are each indented by two spaces and
        /// end with CR LF; each opener is declared just after its closer, and when written out the
        /// closer must follow the matching opener.
        /// </summary>
        public const string Ms_____bulletList__r_n = "  </bulletList>\r\n";

        public const string Ms____bulletList__r_n = "  <bulletList>\r\n";

        public const string Ms________controlList__r_n = "  ]]></controlList>\r\n";

        /// <summary>
        /// Opens a CDATA section that the closer at 313 ends with "]]&gt;"; content written between
        /// them must not itself contain "]]&gt;", or the section ends early and the rest is parsed
        /// as markup.
        /// </summary>
        public const string Ms____controlList____CDATA___r_n = "  <controlList><![CDATA[ \r\n";

        public const string Ms_____variables__r_n = "  </variables>\r\n";

        public const string Ms____variables__r_n = "  <variables>\r\n";

        public const string Ms_CPT_ = "CPT:";

        public const string Ms_TODO = "TODO";

        public const string Ms_formatted = "formatted";

        /// <summary>
        /// Starts with the value of Ms_LibraryToXml_ at 361 followed by MasterCpt, so a StartsWith
        /// test against Ms_LibraryToXml_ is also true for this value.
        /// </summary>
        public const string Ms_LibraryToXml_MasterCpt = "LibraryToXml:MasterCpt";

        public const string Ms___control_Tag____ = "{(control.Tag ?? ";

        public const string Ms____xps = ")}.xps";

        public const string Ms__control_Tag_Replace_ = "{control.Tag.Replace(";

        public const string Ms_IT_ = "IT:";

        public const string Ms___Trim___ = ").Trim()}";

        public const string Ms___control_Title____ = "{(control.Title ?? ";

        public const string Ms__Name__control_Tag____ = ",Name, control.Tag ?? ";

        public const string Ms_Processing_Content_Controls___ = "Processing Content Controls...";

        public const string Ms__Two_CloseSquareBracket = "[]";

        public const string Ms__r = "\r";

        public const string Ms_Building_Section_Header = "Building section header (bullet) list from paragraphs...";

        public const string Ms_000000 = "000000";

        public const string Ms_FF0000 = "FF0000";

        /// <summary>
        /// A question that offers a forced close of every open document, phrased for a yes/no
        /// prompt.
        /// </summary>
        public const string Ms_Cannot_Process_Word_Doc = "Cannot process the document because it is open - do you want to [force] close all Word documents?";

        /// <summary>
        /// A process name without the .exe extension, the form Process.GetProcessesByName takes.
        /// </summary>
        public const string Ms_WINWORD = "WINWORD";

        public const string Ms_CANNOT_PROCESS_DOCUMENT = "CANNOT PROCESS DOCUMENT";

        public const string Ms_LibraryToXml_ = "LibraryToXml:";

        public const string Ms_RESET = "RESET";

        public const string Ms_020_010_010_070_020_070 = "020-010-010-070-020-070";

        public const string Ms_ProcessorLibraryToXml_cs = "ProcessorLibraryToXml.cs";

        public const string Ms_Lib_Request_Completed = "Create company library request completed (see status window for results)";

        public const string Ms_ProcessorTemplate = "ProcessorTemplate";

        public const string Ms_020_010_010_070_020_090 = "020-010-010-070-020-090";

        public const string Ms_ProcessorTemplate_cs = "ProcessorTemplate.cs";

        /// <summary>
        /// The four WorkingHard image paths differ only in their digit, 0 to 3, and sit beside the
        /// Connected image; all are relative paths starting with "../", so what they point to
        /// depends on the base they are resolved against.
        /// </summary>
        public const string Ms____Resources_WorkingHard3_jpg = "../Resources/WorkingHard3.jpg";

        public const string Ms____Resources_WorkingHard2_jpg = "../Resources/WorkingHard2.jpg";

        public const string Ms____Resources_WorkingHard1_jpg = "../Resources/WorkingHard1.jpg";

        public const string Ms____Resources_WorkingHard0_jpg = "../Resources/WorkingHard0.jpg";

        public const string Ms____Resources_Connected_png = "../Resources/Connected.png";

        public const string Ms_eventArgs = "eventArgs";

        /// <summary>
        /// E: marks an event in the documentation ID form, as in E:TreeNodeDoubleClick,
        /// E:TreeItemDragEvent and E:GenericEvent below.
        /// </summary>
        public const string Ms_E_CheckBoxClick = "E:CheckBoxClick";

        public const string Ms_EditButtonVisibilityKey = "EditButtonVisibilityKey";

        public const string Ms___Three_Space = "   ";

        public const string Ms____Four_Space = "    ";

        public const string Ms_GET_FILE_PATH = "GET FILE PATH";

        public const string Ms__No_Name_ = "<No Name>";

        public const string Ms_btnInstText = "btnInstText";

        /// <summary>
        /// Begins with a space and a plus sign and ends with a closing brace; it is literal text
        /// shaped like the end of an interpolation, not a reference to CptCommonConstants, so
        /// renaming that member leaves this string unchanged.
        /// </summary>
        public const string Ms____CptCommonConstants_InstructionalXml_ = " + CptCommonConstants.InstructionalXml}";

        public const string Ms_IsInstructionTextPresent = "IsInstructionTextPresent";

        public const string Ms_No_Instructions_Found = "No Instructions Found";

        public const string Ms_MainUserControlWpfPresenter_cs = "MainUserControlWpfPresenter.cs";

        public const string Ms_barIndex = "barIndex";

        public const string Ms_imgIndex = "imgIndex";

        public const string Ms_isRtfVisible = "isRtfVisible";

        public const string Ms_visible = "visible";

        public const string Ms_E_TreeNodeDoubleClick = "E:TreeNodeDoubleClick";

        public const string Ms_ItemDragEventArgs = "ItemDragEventArgs";

        public const string Ms_E_TreeItemDragEvent = "E:TreeItemDragEvent";

        /// <summary>
        /// Another literal code-shaped fragment; the "?." and "??" in it are characters of the
        /// string and are never evaluated.
        /// </summary>
        public const string Ms___Name__button__Tag____ = ", Name, button?.Tag ?? ";

        public const string Ms_E_GenericEvent = "E:GenericEvent";

        public const string Ms_statusMessage = "statusMessage";

        public const string Ms_Period = ".";

        public const string Ms__no_content_ = "<no content>";

        public const string Ms_message = "message";

        public const string Ms_NO_DATA = "NO DATA";

        public const string Ms_No_data_available_to_insert = "No data available to insert";

        public const string Ms__Two_Space = "  ";

        /// <summary>
        /// Holds the square-root sign, a non-ASCII character, so the encoding note at 147 applies.
        /// </summary>
        public const string Ms_Right = "√";

        /// <summary>
        /// An ASCII hyphen-minus, not an en or em dash, so it compares equal only to that
        /// character.
        /// </summary>
        public const string Ms_Dash = "-";

        public const string Ms_Provide_Valid_Package = "You must provide a valid package (generated by authoring tool)";

        /// <summary>
        /// An extension without its dot, like Ms_docx at 603; compare it against Path.GetExtension
        /// output only after removing the leading period.
        /// </summary>
        public const string Ms_pkg = "pkg";

        public const string Ms_COMPANY_LIBRARY = "COMPANY LIBRARY";

        public const string Ms_Transfer_completed_ = "Transfer completed!";

        public const string Ms_CompanySpecific = "CompanySpecific";

        public const string Ms_Control_Not_Supported = "This is only supported when this control is used in Word documents";

        public const string Ms_PopOut = "PopOut";

        /// <summary>
        /// A literal fragment shaped like the start of a conditional; the "?" in it is text, and a
        /// lone "{" makes it unusable as a String.Format format.
        /// </summary>
        public const string Ms___child_IsCheckBoxChecked___ = "{(child.IsCheckBoxChecked ? ";

        public const string Ms_child = "child";

        public const string Ms_Hanlde_TV_Event = ".HandlePopulateTreeEvent: POPULATE TREEVIEW DONE >>>>>>";

        public const string Ms_Objectives_and_Endpoints = "Objectives and Endpoints";

        public const string Ms_ExclusionCriteria = "ExclusionCriteria";

        public const string Ms___Three_CloseBracket = ")})";

        /// <summary>
        /// Begins with a space and an opening parenthesis; with Ms___Three_CloseBracket at 471 it
        /// brackets literal code-shaped text, and neither part is evaluated.
        /// </summary>
        public const string Ms____filterStr_Replace_ = " ({filterStr.Replace(";

        public const string Ms_READING_TREE_DATA______ = "READING TREE DATA .... ";

        public const string Ms_Handle_Pupulate_Treeview_Event = "HandlePopulateTreeEvent: POPULATE TREEVIEW START <<<<<<";

        /// <summary>
        /// The angle brackets in "HANDLING&lt;TreeEvent&gt;" and the other HANDLED&lt;...&gt;
        /// messages are plain characters; written into XML or HTML they would have to be escaped as
        /// &amp;lt; and &amp;gt;.
        /// </summary>
        public const string Ms_Handling_Tree_Event = "HANDLING<TreeEvent> subscribed to in Initialize() method";

        public const string Ms__HandlePopulateTreeEvent_args___ = ".HandlePopulateTreeEvent(args); ";

        public const string Ms__r_n_r_n_r_n = "\r\n\r\n\r\n";

        public const string Ms_T_System_ComponentModel_Component = "T:System.ComponentModel.Component";

        public const string Ms_T_System_ComponentModel_IContainer = "T:System.ComponentModel.IContainer";

        /// <summary>
        /// Another full type name as text; the note at 73 on renames applies to it and to the
        /// interface name at 509.
        /// </summary>
        public const string Ms_Ms_Main_User_Control_Presenter = "PriteZo.WELVANIX.Common.Library.Interfaces.IMainUserControlPresenter";

        public const string Ms_MainUserControlWinFormPresenter_cs = "MainUserControlWinFormPresenter.cs";

        public const string Ms_COMPANY_SPECIFIC_INSTRUCTIONAL_TEXT = "COMPANY SPECIFIC INSTRUCTIONAL TEXT";

        public const string Ms_instructionalText = "instructionalText";

        /// <summary>
        /// This is Ms_Save and Ms_Undo joined by Ms_Pipe; Split('|') returns exactly those two
        /// values, in that order.
        /// </summary>
        public const string Ms_Save_Undo = "Save|Undo";

        public const string Ms_Undo = "Undo";

        public const string Ms_Save = "Save";

        public const string Ms_Edit = "Edit";

        /// <summary>
        /// Begins with a period, so Split('.') on it yields an empty first element, then Edit, Save
        /// and Undo.
        /// </summary>
        public const string Ms__Edit_Save_Undo = ".Edit.Save.Undo";

        public const string Ms_NotDefined = "NotDefined";

        public const string Ms_Ms_IT_Presenter = "PriteZo.WELVANIX.Common.Library.Interfaces.IInstructionalTextPresenter";

        public const string Ms_InstructionalTextEditorPresenter_cs = "InstructionalTextEditorPresenter.cs";

        /// <summary>
        /// Names the args.LibraryFilename property in the text, so the message has to be edited by
        /// hand if that property is renamed.
        /// </summary>
        public const string Ms_args_LibraryFilename_cannot_be_null_ = "args.LibraryFilename cannot be null!";

        public const string Ms_020_020_010_030_140_030 = "020-020-010-030-140-030";

        public const string Ms_LibraryFileUtil_cs = "LibraryFileUtil.cs";

        public const string Ms_filename = "filename";

        public const string Ms_LibraryFilename_was_expected_ = "LibraryFilename was expected!";

        public const string Ms_LibraryEventArgs = "LibraryEventArgs";

        public const string Ms_EnsureAllAppConfigEmbeddedFilesExist__ = "EnsureAllAppConfigEmbeddedFilesExist()";

        public const string Ms__zip = ".zip";

        /// <summary>
        /// Ends with two colons, so "CPT_FILE::x".Split(':') gives "CPT_FILE", an empty string and
        /// "x".
        /// </summary>
        public const string Ms_CPT_FILE__ = "CPT_FILE::";

        /// <summary>
        /// Full exception type names as text, like System.ArgumentException at 551 and
        /// System.NotSupportedException at 609; they compare equal to Type.FullName of those types.
        /// </summary>
        public const string Ms_System_Exception = "System.Exception";

        public const string Ms_EnsureAllEmbeddedFilesHaveXml = "EnsureAllEmbeddedFilesHaveXml";

        /// <summary>
        /// Puts each item on a new line, indented by a tab and marked with a hyphen; string.Join
        /// with it turns "a" and "b" into "a\r\n\t-b", so the first item gets the marker only if
        /// the separator is also written before it.
        /// </summary>
        public const string Ms__r_n_t_ = "\r\n\t-";

        public const string Ms_folderName = "folderName";

        public const string Ms_020_020_010_030_140_020 = "020-020-010-030-140-020";

        public const string Ms_EmbeddedFileUtil_cs = "EmbeddedFileUtil.cs";

        public const string Ms_020_010_010_060_020 = "020-010-010-060-020";

        public const string Ms_ILibraryPresenter_cs = "ILibraryPresenter.cs";

        /// <summary>
        /// Differs from Ms_CPTLIB at 563 only by the trailing colon, so a prefix test with this
        /// value does not match a bare "CPTLIB".
        /// </summary>
        public const string Ms_CPTLIB_ = "CPTLIB:";

        public const string Ms_Was_expecting_type_ConvertStringEventArgs = "Was expecting type ConvertStringEventArgs";

        public const string Ms_System_ArgumentException = "System.ArgumentException";

        public const string Ms_Global_Common_Library_Interfaces_IConvertString = "PriteZo.WELVANIX.Global.Common.Library.Interfaces.IConvertString";

        public const string Ms_FilterStringConvert_cs = "FilterStringConvert.cs";

        public const string Ms_version = "version";

        public const string Ms_TA = "TA";

        public const string Ms_PT = "PT";

        public const string Ms_CPTLIB = "CPTLIB";

        public const string Ms_libAbbrev = "libAbbrev";

        public const string Ms_libraryName = "libraryName";

        public const string Ms_StringLibraryNameExtensions_cs = "StringLibraryNameExtensions.cs";

        public const string Ms_position = "position";

        public const string Ms_taskPane = "taskPane";

        public const string Ms_DockPositionExtension_cs = "DockPositionExtension.cs";

        /// <summary>
        /// None of the three version prefixes is a prefix of another: V001- and V002- differ at the
        /// fourth character, and V002- and V002.1- at the fifth, so a StartsWith test matches at
        /// most one of them.
        /// </summary>
        public const string Ms_V002_1_ = "V002.1-";

        public const string Ms_V002_ = "V002-";

        public const string Ms_V001_ = "V001-";

        /// <summary>
        /// Extensions with a leading dot, the form Path.GetExtension returns.
        /// </summary>
        public const string Ms__png = ".png";

        public const string Ms__xml = ".xml";

        public const string Ms_020_010_010_040_060 = "020-010-010-040-060";

        public const string Ms_HandlerMouse_cs = "HandlerMouse.cs";

        public const string Ms_020_010_010_040_050 = "020-010-010-040-050";

        public const string Ms_HandlerListBox_cs = "HandlerListBox.cs";

        public const string Ms_Initialize = "Initialize";

        public const string Ms_REFRESH_LIBRARIES = "WELVANIX Libraries";

        public const string Ms_Processing_completed_ = "Completed processing libraries package.";

        public const string Ms_NOT_AVAILABLE = "NOT AVAILABLE";

        /// <summary>
        /// Extensions without a dot; Path.GetExtension("a.rtf") returns ".rtf", so compare against
        /// these only after trimming the period.
        /// </summary>
        public const string Ms_docx = "docx";

        public const string Ms_rtf = "rtf";

        public const string Ms_mp4 = "mp4";

        public const string Ms_System_NotSupportedException = "System.NotSupportedException";

        public const string Ms_020_010_010_040_040 = "020-010-010-040-040";

        public const string Ms_HandlerButton_cs = "HandlerButton.cs";

        public const string Ms_020_010_010_040_030 = "020-010-010-040-030";

        public const string Ms_HandlerBase_cs = "HandlerBase.cs";

        public const string Ms_EventFactory = "EventFactory";

        public const string Ms_020_010_010_040_020 = "020-010-010-040-020";

        public const string Ms_EventFactory_cs = "EventFactory.cs";

        public const string Ms_MessageEventArgs = "MessageEventArgs";

        public const string Ms_E_MessageEvent = "E:MessageEvent";

        public const string Ms_para = "para";

        public const string Ms_format = "format";

        public const string Ms___Three_Exclamatory = "!#!";

        public const string Ms_button = "button";

        public const string Ms_ERROR = "ERROR";

        public const string Ms_CANNOT_ACCESS_FILE = "CANNOT ACCESS FILE";

        /// <summary>
        /// A lowercase phrase with no surrounding spaces; string.Contains(string) compares
        /// ordinally, so "Is denied" would not match it.
        /// </summary>
        public const string Ms_is_denied = "is denied";

        public const string Ms_ButtonClick = "ButtonClick";

        public const string Ms_container = "container";

        public const string Ms_AppClickHandler = "AppClickHandler";

        public const string Ms_020_010_010_040_010 = "020-010-010-040-010";

        public const string Ms_AppClickHandler_cs = "AppClickHandler.cs";

        public const string Ms_WordContentControlApp = "WordContentControlApp";

        public const string Ms_isOnlySettingLibrary = "isOnlySettingLibrary";

        public const string Ms_contentControlTag = "contentControlTag";

        public const string Ms_Select_Phase = "Select Phase";

        public const string Ms_NO_DATA_IN_LIBRARY = "NO DATA IN LIBRARY";

        public const string Ms_processor = "processor";

        public const string Ms_tag = "tag";

        public const string Ms_libraryFile = "libraryFile";

        public const string Ms_templateFile = "templateFile";

        public const string Ms_020_020_010_010_010_040 = "020-020-010-010-010-040";

        public const string Ms_WordContentControlApp_cs = "WordContentControlApp.cs";

        public const string Ms_LibraryFilterViewModel = "LibraryFilterViewModel";

        public const string Ms_020_010_010_010_030 = "020-010-010-010-030";

        public const string Ms_LibraryFilterViewModel_cs = "LibraryFilterViewModel.cs";

        public const string Ms_CancelEventArgs = "CancelEventArgs";

        public const string Ms_E_TextBoxEvent = "E:TextBoxEvent";

        public const string Ms_E_ButtonClickEvent = "E:ButtonClickEvent";

        public const string Ms_LibraryFilterView = "LibraryFilterView";

        public const string Ms_020_010_010_010_020 = "020-010-010-010-020";

        public const string Ms_LibraryFilterView_cs = "LibraryFilterView.cs";

        /// <summary>
        /// Differs from Ms_You_Must_select_a_library_to_transfer_ at 705 only in its final
        /// punctuation, a period instead of an exclamation mark, so the two never compare equal.
        /// </summary>
        public const string Ms_You_must_select_a_library_to_transfer_ = "You must select a library to transfer.";

        public const string Ms_Library_Error = "Library Error";

        /// <summary>
        /// Control names kept as text; renaming the control in a designer leaves these unchanged.
        /// </summary>
        public const string Ms_lstLibraries = "lstLibraries";

        public const string Ms_lstParticipant = "lstParticipant";

        public const string Ms_lstTherapeuticArea = "lstTherapeuticArea";

        public const string Ms_ListBoxEventArgs = "ListBoxEventArgs";

        public const string Ms_You_Must_select_a_library_to_transfer_ = "You must select a library to transfer!";

        public const string Ms_Lib_Filter_Event = "LibraryFilterPresenter: Publishing LibraryFilterEvent";

        public const string Ms_System_NotImplementedException = "System.NotImplementedException";

        public const string Ms_Aborted__already_exists_in_list_ = "Aborted, already exists in list!";

        public const string Ms_System_EventArgs = "System.EventArgs";

        public const string Ms_row = "row";

        public const string Ms_data = "data";

        /// <summary>
        /// Ends with "update " and continues with Ms_New_Version_Libraries at 915.
        /// </summary>
        public const string Ms_Legacy_Libraries = "You have legacy libraries selected, please update ";

        /// <summary>
        /// ".doc" is a prefix of ".docL" and ".docx", so "a.docL".Contains(".doc") is true while
        /// "a.docL".EndsWith(".doc") is false; EndsWith with the default comparison is also
        /// case-sensitive, so "a.DOC" does not match.
        /// </summary>
        public const string Ms__doc = ".doc";

        public const string Ms__docL = ".docL";

        public const string Ms__dotx = ".dotx";

        public const string Ms__dotxL = ".dotxL";

        public const string Ms__docxL = ".docxL";

        public const string Ms_Pipe = "|";

        public const string Ms_Hanlde_List_Data = "LibraryFilterPresenter.HandleListDataArrivedEvent: ";

        /// <summary>
        /// Ends with "to " and continues with Ms_TA_Applicable at 903.
        /// </summary>
        public const string Ms_Available_Libraries = "You can drag and drop from 'Available Libraries' to ";

        public const string Ms_ContentControlEventArgs = "ContentControlEventArgs";

        public const string Ms_BuildInLibrariesNotFound = "Built-in Libraries Not Found";

        /// <summary>
        /// The names value, key, add and appSettings match the appSettings section of a .NET config
        /// file, where each entry is &lt;add key="..." value="..."/&gt;; XML names are
        /// case-sensitive, so their case must stay as shown.
        /// </summary>
        public const string Ms_value = "value";

        public const string Ms_filterString = "filterString";

        public const string Ms_key = "key";

        public const string Ms_add = "add";

        public const string Ms_appSettings = "appSettings";

        public const string Ms_Configuration = "Configuration";

        public const string Ms_020_010_010_010_010 = "020-010-010-010-010";

        public const string Ms_LibraryFilterPresenter_cs = "LibraryFilterPresenter.cs";

        public const string Ms_SingleQuote = "'";

        public const string Ms_Question = "?";

        public const string Ms_title = "title";

        /// <summary>
        /// Begins with a colon, so appending it to a name gives, for example, "Name:Formatted".
        /// </summary>
        public const string Ms__Formatted = ":Formatted";

        public const string Ms_Table = "Table";

        public const string Ms_Root = "Root";

        public const string Ms_Tree = "Tree";

        public const string Ms_Microsoft_Sans_Serif = "Microsoft Sans Serif";

        /// <summary>
        /// A comma and one space: string.Join with it turns "a" and "b" into "a, b", while Ms_Comma
        /// at 775 gives "a,b".
        /// </summary>
        public const string Ms__Two_Space_Comma = ", ";

        public const string Ms_Comma = ",";

        public const string Ms_Custom_Tag = "Custom Tag";

        /// <summary>
        /// This is Ms_Available_Content and Ms_Custom_Tags joined by a period;
        /// Ms_Available_Content_Custom_Tag at 851 has a singular Tag, so the two never compare
        /// equal.
        /// </summary>
        public const string Ms_Available_Content_Custom_Tags = "Available Content.Custom Tags";

        public const string Ms_Available_Content = "Available Content";

        public const string Ms_Custom_Tags = "Custom Tags";

        public const string Ms_TreeEventArgs = "TreeEventArgs";

        public const string Ms_args = "args";

        /// <summary>
        /// A row of equals signs with a blank line above and below, for use between blocks of text.
        /// </summary>
        public const string Ms__r_n_r_n_________________________r_n_r_n = "\r\n\r\n========================\r\n\r\n";

        public const string Ms_nodeClicked = "nodeClicked";

        /// <summary>
        /// The Windows line break; Ms__n at 795 is a bare line feed, and splitting "a\nb" on "\r\n"
        /// returns one unsplit element.
        /// </summary>
        public const string Ms__r_n = "\r\n";

        public const string Ms__n = "\n";

        public const string Ms__none_ = "<none>";

        public const string Ms_EmptyString = "";

        public const string Ms_treeNode = "treeNode";

        public const string Ms_EventArgs = "EventArgs";

        /// <summary>
        /// These values have the form of C# parameter names; nameof on a parameter gives the same
        /// text and follows renames, which a literal does not.
        /// </summary>
        public const string Ms_e = "e";

        public const string Ms_sender = "sender";

        public const string Ms_020_020_010_030_160_010 = "020-020-010-030-160-010";

        /// <summary>
        /// Another full type name as text; renaming ClassBase leaves it unchanged.
        /// </summary>
        public const string Ms_Global_Common_Library_Base_ClassBase = "PriteZo.WELVANIX.Global.Common.Library.Base.ClassBase";

        public const string Ms_Pritezo_BioPharma_Inc_ = "Pritezo BioPharma Inc.";

        public const string Ms_LibraryTreeViewBll_cs = "LibraryTreeViewBll.cs";

        public const string Ms_CMPLIB = "CMPLIB";

        public const string Ms_Colon = ":";

        public const string Ms__docx = ".docx";

        public const string Ms_filterArgs = "filterArgs";

        /// <summary>
        /// Ends with "sorting " and continues with Ms_Available_Library_List at 827, which ends in
        /// CR LF; joined, they form one format string with item {0}.
        /// </summary>
        public const string Ms_EXCEPTION_GetLibraryListStored = "EXCEPTION: {0}.GetLibraryListStored: encountered error sorting ";

        public const string Ms_Available_Library_List = "the available library list! Sort aborted...\r\n";

        /// <summary>
        /// Ends with a space and continues with Ms_Populate_Treeview at 831; only {0} appears, so
        /// one argument is enough.
        /// </summary>
        public const string Ms_Handling_Treeview = "{0}.Initialize: handling Treeview events (NodeMouseClick, AfterSelect, TreeEvent) ";

        public const string Ms_Populate_Treeview = "POPULATES treeview via HandlePopulateTreeEvent method.";

        public const string Ms_Handling_NodeMouseClick = "{0}.ProcessNode: Handling NodeMouseClick event\r\n";

        /// <summary>
        /// Ends with "not " and continues with Ms_LibraryTreeNode, which closes the line with CR
        /// LF.
        /// </summary>
        public const string Ms_ProcessNode_Bypassing = "BYPASS: {0}.ProcessNode bypassing because node is not ";

        public const string Ms_LibraryTreeNode = "LibraryTreeNode\r\n";

        public const string Ms_ProcessNode = "ProcessNode(treeNode==null)";

        public const string Ms_ProcessNode_Not_Null = "ProcessNode(treeNode!=null)";

        public const string Ms_ProcessNode_Data_Null = "BYPASS: {0}.ProcessNode bypassing node.Data is null\r\n";

        /// <summary>
        /// String.Format(Ms_Text, "Intro", "t1") gives "TEXT=&gt; Intro", a blank line, "DATA=&gt;
        /// t1" and a trailing line break.
        /// </summary>
        public const string Ms_Text = "TEXT=> {0}\r\n\r\nDATA=> {1}\r\n";

        public const string Ms_HandlePopulateTreeEvent = "HANDLED<TreeEvent>: {0}.HandlePopulateTreeEvent Populating";

        public const string Ms_Treeview_With_Lib_Data = " Treeview with Library Data";

        public const string Ms_Available_Content_Custom_Tag = "Available Content.Custom Tag";

        /// <summary>
        /// Items {0} to {3} run across this and the next three constants. String.Format throws
        /// FormatException when an item index is not less than the argument count, so Ms_Tag at 857
        /// alone needs three arguments, while the four joined need four.
        /// </summary>
        public const string Ms_Filename = "Filename: {0}\r\n";

        public const string Ms_Title = "Title: {1}\r\n";

        public const string Ms_Tag = "Tag: {2} \r\n";

        public const string Ms_Parent_Tag = "Parent Tag: {3}\r\n\r\n";

        public const string Ms_Validation_Failed = "FAILED VALIDATION";

        /// <summary>
        /// {0} receives the name of whatever handled the event.
        /// </summary>
        public const string Ms_HANDLED_LibFilterEvent = "HANDLED<LibraryFilterEvent>: handled by {0}";

        /// <summary>
        /// Begins with a period for a class name in front and continues through
        /// Ms_WordDocument_Not_Available and Ms_Harness_App to end one sentence.
        /// </summary>
        public const string Ms_OnEventAggregatorSet = ".OnEventAggregatorSet(), stores filter data in presenter ";

        public const string Ms_WordDocument_Not_Available = "if WordDocument is not available, e.g., unit test and test ";

        public const string Ms_Harness_App = "harness application";

        /// <summary>
        /// Ends with "not " and continues with Ms_Available_Using_Static, which uses item {1}, so
        /// the joined format needs two arguments.
        /// </summary>
        public const string Ms_OnEventAggregatorSet_Word_Document = "{0}.OnEventAggregatorSet: Word Document instance was not ";

        public const string Ms_Available_Using_Static = "available! Using static _filterContent field  SAVING {1}\r\n";

        /// <summary>
        /// Continues with Ms_AppConfig_Entry at 877, which uses only {1}; that piece formatted
        /// alone still needs two arguments.
        /// </summary>
        public const string Ms_OnEventAggregatorSet_LibraryFilterEvent = "{0}.OnEventAggregatorSet:LibraryFilterEvent:  ";

        public const string Ms_AppConfig_Entry = "You must provide an AppConfig entry for [{1}] to ";

        public const string Ms_Save_Filter_Updates = "automatically save filter updates";

        /// <summary>
        /// Begins with CR LF, so the formatted message starts on its own line.
        /// </summary>
        public const string Ms_LibraryFilterPresenter = "\r\nLibraryFilterPresenter.Initialize: handling request for [{0}]";

        public const string Ms_HandleOpenLibraryFolderRequest = "LibraryFilterPresenter.HandleOpenLibraryFolderRequest: ";

        public const string Ms_Opening_File_Location = "opening file location [{0}] as configured in App.Config";

        /// <summary>
        /// A complete message with no placeholders; the option name inside it is in single quotes.
        /// </summary>
        public const string Ms_App_Config_Not_Exist = "The folder for built-in libraries does not exist. To rebuild the built-in libraries, select 'Reset built-in libraries' in the Libraries pane.";

        public const string Ms_HandleLibraryFilterRequest = "LibraryFilterPresenter.HandleLibraryFilterRequest: is calling ";

        public const string Ms_Process_CC_Hanlde_Request = "{0}.ProcessContentControl to handle request.";

        /// <summary>
        /// Begins with CR LF and ends with "data "; Ms_CC_Event_Subscription at 895 completes it
        /// with item {0}.
        /// </summary>
        public const string Ms_HandleListDataArrivedEvent = "\r\nLibraryFilterPresenter.HandleListDataArrivedEvent: handling data ";

        public const string Ms_CC_Event_Subscription = "for {0}.ContentControlEvent subscription";

        /// <summary>
        /// The three pieces here, at 899 and at 901 form one sentence with only item {0}.
        /// </summary>
        public const string Ms_HandleListDataArrivedEvent_Aborted = "LibraryFilterPresenter.HandleListDataArrivedEvent: Aborted ";

        public const string Ms_Processing_Event_Type = "processing for EventType {0}.  Only BllDataReceieved is ";

        public const string Ms_Handled_By_event = "handled by this event";

        public const string Ms_TA_Applicable = "the Therapeutic Area and/or Participant Type (and back) as applicable.";

        public const string Ms_Select_Participant_Type = "You must select at least a Participant Type Library to continue.";

        /// <summary>
        /// Ends with CR LF, so text appended after the warning starts on a new line.
        /// </summary>
        public const string Ms_Library_Warning = "WARNING: You have legacy libraries selected. To dismiss this warning, remove the selected legacy libraries or select 'I acknowledge that I am using old libraries.'\r\n";

        /// <summary>
        /// Ends with two spaces after the period, so a following sentence is set apart.
        /// </summary>
        public const string Ms_Select_Libraries = "Select the libraries to be used with this protocol.  ";

        public const string Ms_Loading_ViewModel_Properties = "loading ViewModel properties Libraries, TherapeuticAreas, ";

        public const string Ms_Participants_With_Data_Recieved = "Participants, and CustomFilters with data received";

        public const string Ms_New_Version_Libraries = "to new version libraries. ";

        public const string Ms_HandleButtonClickEvent = "HandleButtonClickEvent";

        /// <summary>
        /// With the four constants after it, this forms a multi-line message using items {0} to
        /// {4}, so once joined it needs five arguments; each " + name = value" line ends with CR
        /// LF.
        /// </summary>
        public const string Ms_Subscribing_LibraryEvent = "{0}.Initialize: Subscribing to {1}.LibraryEvent and configured to use following ";

        public const string Ms_Information = "information:\r\n";

        public const string Ms_Default_Library = " + defaultLibrary = {2}\r\n";

        public const string Ms_TemplateFilename = " + TemplateFilename = {3}\r\n";

        public const string Ms_LibFilename = " + LibraryFilename = {4}\r\n";

        /// <summary>
        /// Ends with a comma and space and continues with Ms_Instantiating_Word_App at 931.
        /// </summary>
        public const string Ms_Initialize_Word_App_Instance = "{0}.Initialize: Word Application instance required for import, ";

        public const string Ms_Instantiating_Word_App = "instantiating Word.Application";

        public const string Ms_Word_App_Instantiated = "{0}.Initialize: Word Application Instantiated, ";

        public const string Ms_Document_Opening = "Opening document {1}";

        /// <summary>
        /// Ends with a space so Ms_Creating_File at 939 can follow; Ms_Word_CC_App_Not_Found at 943
        /// differs only in the case of "Could", so the two never compare equal.
        /// </summary>
        public const string Ms_Initialize_Word_CC_App = "WordContentControlApp.Initialize could not find [{0}] {1} ";

        public const string Ms_Creating_File = "- creating file";

        public const string Ms_Initialize_Opening = "{0}.Initialize: Opening {1}";

        public const string Ms_Word_CC_App_Not_Found = "WordContentControlApp.Initialize Could not find [{0}] {1} ";

        public const string Ms_Initialize_Opened = "{0}.Initialize: Opened {1}";

        /// <summary>
        /// Uses items {0}, {1} and {2}, so it needs three arguments; Ms_Initialize_Invoking at 949
        /// has the same layout.
        /// </summary>
        public const string Ms_Initialize_Retrieving_Data = "{0}.Initialize: Retrieving data {1}.GetLibraryDocumentAsync({2})";

        public const string Ms_Initialize_Invoking = "{0}.Initialize: invoking {1}.GetLibraryDocumentAsync({2})";

        public const string Ms_TransferProcessingToMainUserControl = "TransferProcessingToMainUserControlForRadioButton";

        public const string Ms_TransferProcessingToMainUserControl_Treeview = "TransferProcessingToMainUserControlForTreeview";

        public const string Ms_AppClickHandler_ButtonClick = "AppClickHandler.ButtonClick: invoking {0}.Process";

        /// <summary>
        /// Ends with a space, leaving room for the value being removed to follow.
        /// </summary>
        public const string Ms_ButtonClick_Processing = "{0}.ButtonClick: removing [{1}] from tag for processing ";

        /// <summary>
        /// Ends with "to " and continues with Ms_GetConcrete_Class at 961.
        /// </summary>
        public const string Ms_AppClickHandler_ButtonClick_GetConcrete = "AppClickHandler.ButtonClick: using {0}.GetConcrete() to ";

        public const string Ms_GetConcrete_Class = "get concrete class for processing button click.";

        /// <summary>
        /// Continues with Ms_FactoryProcessor at 965, which uses {1}; joined, the pair needs two
        /// arguments.
        /// </summary>
        public const string Ms_AppClickHandler_ButtonClick_Not_Supported = "AppClickHandler.ButtonClick: [{0}] is NOT SUPPORTED ";

        public const string Ms_FactoryProcessor = "in FactoryProcessor class for LibraryType=[{1}]";

        /// <summary>
        /// Continues with Ms_Using at 969, which uses {2}, so the pair needs three arguments.
        /// </summary>
        public const string Ms_GetConcreteEvent_Processing = "{0}.GetConcreteEvent: processing event for [{1}] ";

        public const string Ms_Using = "using {2}";

        /// <summary>
        /// Items {0}, {1} and {2} are separated by two spaces each.
        /// </summary>
        public const string Ms_Using_EventArgs = "Using EventArgs: [{0}]  Sender: [{1}]  ({2})";

        public const string Ms_Not_Supported_Button_Tag = "NOT SUPPORTED: button tag [{0}] in HandlerButton class";

        /// <summary>
        /// A complete sentence shown when a tool strip button has no tag.
        /// </summary>
        public const string Ms_Supply_Tag = "You must supply a tag for tool strip buttons!";

        public const string Ms_ProcessToolStripButton = "{0}.ProcessToolStripButton: handling click for [{1}]";

        /// <summary>
        /// Continues with Ms_Unpack at 981, which is wrapped in parentheses.
        /// </summary>
        public const string Ms_ProcessToolStripButton_Checking_Pkgs = "{0}.ProcessToolStripButton: Checking for packages ";

        public const string Ms_Unpack = "(will unpack if exist)";

        /// <summary>
        /// Ends with "is " and continues with Ms_Refreshing_Libraries at 985.
        /// </summary>
        public const string Ms_Process_ToolStripButton = "{0}.ProcessToolStripButton: ToolStrip button {1} is ";

        public const string Ms_Refreshing_Libraries = "handling complete process for refreshing libraries";

        /// <summary>
        /// Begins with CR LF and continues with Ms_Using_Presenter at 989, which uses {0} and {1}.
        /// </summary>
        public const string Ms_Processing_Button = "\r\nHandlerButton.ProcessToolStripButton: processing button ";

        public const string Ms_Using_Presenter = " [{0}] using presenter [{1}]";

        public const string Ms_Process_ToolStripButton_Not_Handled = "{0}.ProcessToolStripButton: You selected [{1}]  NOT HANDLED (default operation just logs)";

        public const string Ms_SelectedLibrary_Set = "{0}.Execute: AppSettings.SelectedLibrary set to {1}";

        /// <summary>
        /// This and the two pieces after it form one sentence with items {0} and {1}.
        /// </summary>
        public const string Ms_Ensuring_AllEmbeddedFilesHaveXml = "{0}.EnsureAllEmbeddedFilesHaveXml: is ensuring that the [{1}] ";

        public const string Ms_Folder_Has_Embedded_Libraries = "folder has all embedded libraries - if they do not exist they ";

        public const string Ms_Will_Be_Created = "will be created";

        public const string Ms_Raising_StatusEvent = "{0}.EnsureAllEmbeddedFilesHaveXml: Raising StatusEvent to load first image";

        /// <summary>
        /// Puts item {1} on a new line after CR LF, so a list of names passed in is shown below the
        /// heading; Ms_EmbeddedFile_File_List_Returned at 1013 does the same.
        /// </summary>
        public const string Ms_Processing_Files = "{0}.EnsureAllEmbeddedFilesHaveXml: Processing the following files: \r\n{1}";

        public const string Ms_Processing = "{0}.EnsureAllEmbeddedFilesHaveXml: PROCESSING => [{1}]";

        /// <summary>
        /// Uses {2} after "#" for an image number, so it needs three arguments.
        /// </summary>
        public const string Ms_Missing_Xml = "{0}.EnsureAllEmbeddedFilesHaveXml: [{1}] MISSING XML  / Raising StatusEvent to load image #{2}";

        public const string Ms_PROCESSOR_EmbeddedFilesHaveXml = "{0}.EnsureAllEmbeddedFilesHaveXml: PROCESSOR => [{1}] processing [{2}]";

        public const string Ms_EmbeddedFile_Raising_StatusEvent = "{0}.EnsureAllEmbeddedFilesHaveXml: Raising StatusEvent to close image container";

        public const string Ms_EmbeddedFile_File_List_Returned = "{0}.EnsureAllEmbeddedFilesHaveXml: File list returned follows: \r\n{1}";

        public const string Ms_CreateFileFromEmbeddedIfNotExist = "{0}.CreateFileFromEmbeddedIfNotExist: {1} is not supported only LibraryEventArgs";

        /// <summary>
        /// String.Format(Ms_UnpackProgress, 3, 10) gives "3 of 10 files processed".
        /// </summary>
        public const string Ms_UnpackProgress = "{0} of {1} files processed";

        public const string Ms_FileFromEmbeddedWithLibraryArgs = "{0}.FileFromEmbeddedWithLibraryArgs: {1}";

        public const string Ms_GetLibraryDocumentAsync = "{0}.GetLibraryDocumentAsync: {1} ";

        public const string Ms_Could_Not_Create_FileName = "Could not create filename [{0}]";

        public const string Ms_HandleTextBoxDoubleClickEvent = "{0}.HandleTextBoxDoubleClickEvent";

        /// <summary>
        /// Uses items {0} to {2} and ends with a space; a bool passed as {2} formats as "True" or
        /// "False".
        /// </summary>
        public const string Ms_HandleInstructionalTextPopout = "{0}.HandleInstructionalTextPopout: HANDLING button tag [{1}] toggle for state isPopout={2} ";

        public const string Ms_Transfer_Completed = "Transfer completed!";

        /// <summary>
        /// Holds the name of a drag-drop handler as text; it does not follow a rename of that
        /// handler.
        /// </summary>
        public const string Ms_Should_Not_Be_Null = "CptMainUserControl.lstPayloadData_DragDrop: filename should not be null";

        public const string Ms_INVALID_PACKAGE = "INVALID PACKAGE";

        public const string Ms_AdditionalInputEvent_Handled = "HANDLED<AdditionalInputEvent>: handled by {0}";

        /// <summary>
        /// Begins with a period, so it goes after a class name to give "X.Initialize()".
        /// </summary>
        public const string Ms_Initializ = ".Initialize()";

        public const string Ms_ITEvent_Handled = "HANDLED<InstructionalTextEvent>: handled by {0}.Initialize()";

        public const string Ms_LibraryEvent_Handled = "HANDLED<LibraryEvent>: handled by {0}.Initialize()";

        /// <summary>
        /// Ends with "to " and continues with Ms_Populate_ListBox_With_Name at 1045.
        /// </summary>
        public const string Ms_Processing_Payload_Data = "{0}.Initialize: Processing payload data to ";

        public const string Ms_Populate_ListBox_With_Name = "populate listbox with library names";

        /// <summary>
        /// Continues with Ms_FilterInformation at 1049, which uses {1}, and then
        /// Ms_Lib_Name_ListBox at 1051.
        /// </summary>
        public const string Ms_Initialize_CC_EventArgs = "BYPASS: {0}.Initialize ContentControlEventArgs";

        public const string Ms_FilterInformation = ".FilterInformation.IsFilterListReset = {1} - bypassing ";

        public const string Ms_Lib_Name_ListBox = "population of library name listbox";

        /// <summary>
        /// Continues with Ms_Handle at 1055, which uses {1}.
        /// </summary>
        public const string Ms_Bypassing_Progess_Event = "BYPASSING: {0}.Initialize-ProgressEvent: does not ";

        public const string Ms_Handle = "handle {1}";

        /// <summary>
        /// Holds exactly the same text as Ms_Initialize_TreeNodeDoubleClickEvent_Enter at 1077;
        /// both end with "double " and continue with Ms_Node_Click at 1059.
        /// </summary>
        public const string Ms_TreeNodeDoubleClickEvent = "{0}.Initialize<TreeNodeDoubleClickEvent>: ENTER >> handling double ";

        public const string Ms_Node_Click = "click of node";

        /// <summary>
        /// Ends with a space and continues with Ms_No_Node_Selected_For_Processing at 1063; the
        /// bypass at 1065 continues with Ms_CC_Null at 1067 in the same way.
        /// </summary>
        public const string Ms_Bypassing_TreeNodeDoubleClickEvent = "BYPASS: {0}.Initialize<TreeNodeDoubleClickEvent> ";

        public const string Ms_No_Node_Selected_For_Processing = "No node selected for processing, aborting...";

        public const string Ms_Bypassing_TreeNodeDoubleClickEvent_Current = "BYPASS: {0}.Initialize<TreeNodeDoubleClickEvent> current ";

        public const string Ms_CC_Null = "content control is null";

        public const string Ms_Initialize_TreeNodeDoubleClickEvent_Exit = "{0}.Initialize<TreeNodeDoubleClickEvent>: EXIT << processing bypassed - no data to insert";

        public const string Ms_Initialize_TreeNodeDoubleClickEvent_Complete = "{0}.Initialize<TreeNodeDoubleClickEvent>: EXIT << processing complete";

        /// <summary>
        /// Ends with a space after the bracketed tag; Ms_Null at 1075 can stand in the {1} slot
        /// when there is no value.
        /// </summary>
        public const string Ms_OnButtonClick_Btn_Tag = "{0}.OnButtonClick: button tag = [{1}] ";

        public const string Ms_Null = "<null>";

        public const string Ms_Initialize_TreeNodeDoubleClickEvent_Enter = "{0}.Initialize<TreeNodeDoubleClickEvent>: ENTER >> handling double ";

        public const string Ms_File_Transfer = "FILE TRANSFER";

        /// <summary>
        /// Contains CR LF, so the folder words start on a second line wherever the text is shown.
        /// </summary>
        public const string Ms_Successfully_Copied = "successfully copied to \r\nCPT Libraries folder";

        public const string Ms_Failed_To_Transfer = "failed to transfer!!";

        public const string Ms_Handling_Process = "{0}.Process: handling processing [{1}]";

        public const string Ms_Process_Completed = "{0}.Process: COMPLETED => {1} {2}";

        /// <summary>
        /// This and Ms_Not_Exist_Created at 1091 begin with a space, so each follows a file name
        /// directly: "a.xml existed - did not overwrite (aborted)".
        /// </summary>
        public const string Ms_Overwrite_Aborted = " existed - did not overwrite (aborted)";

        public const string Ms_Not_Exist_Created = " did not exist - CREATED.";

        public const string Ms_IFileInformation_Aborted = "Configure IFileInformation before calling ** ABORTED **";

        public const string Ms_Process_Lib_To_Xml = "ProcessorLibraryToXml.Process: CONVERTING => [{0}] to XML";

        /// <summary>
        /// Items {1} and {2} are adjacent with no separator, so the arguments passed for them run
        /// together.
        /// </summary>
        public const string Ms_Process_Exception = "{0}.Process: EXCEPTION => {1}{2}";

        public const string Ms_Process_Control = "{0}.Process: -- CONTROL => [{1}] START PROCESSING[{2}]";

        /// <summary>
        /// No Tag and No Title at 1103 read as fallback texts for a missing value.
        /// </summary>
        public const string Ms_No_Tag = "No Tag";

        public const string Ms_No_Title = "No Title";

        /// <summary>
        /// Ends with "for" and no trailing space, so appended text runs straight on unless it
        /// starts with a space.
        /// </summary>
        public const string Ms_Exception_Retrieve_Open_Xml = "Process: EXCEPTION trying to retrieve WordOpenXml for";

        public const string Ms_Process_Get_It = "{0}.Process: -- CONTROL => [{1}] GET INSTRUCTIONAL TEXT [{2}] ";

        public const string Ms_Process_Log_To_Disk = "{0}.Process: -- CONTROL => [{1}] LOG TO DISK [{2}] ";

        public const string Ms_Process_Add_To_List = "{0}.Process: -- CONTROL => [{1}] ADD TO LIST [{2}] ";

        public const string Ms_Process_Control_Exception = "{0}.Process: CONTROL EXCEPTION => {1}{2}";

        /// <summary>
        /// Ends with "to " and continues with Ms_Write_Control_Element at 1117.
        /// </summary>
        public const string Ms_Process_Iterating = "{0}.Process: ITERATING => through {1} content CONTROLS to ";

        public const string Ms_Write_Control_Element = "WRITE control element children";

        public const string Ms_Process_Iterating_Variables = "{0}.Process: ITERATING => through {1} VARIABLES to WRITE variable element children";

        public const string Ms_Process_Iterating_CC = "{0}.Process: ITERATING => through {1} content controls to WRITE controlList element children";

        /// <summary>
        /// Ends with "=&gt;" and no space, so appended text runs straight on.
        /// </summary>
        public const string Ms_Process_Exception_Cleaning = "Process: EXCEPTION encountered cleaning up bullets =>";

        public const string Ms_Process_Iterating_Bullet_List = "{0}.Process: ITERATING => through {1} BULLET LIST to WRITE element children";

        public const string Ms_Process_Obtaining_IShell = "{0}.Process: EXCEPTION obtaining IShell instance";

        public const string Ms_RichText = "RichText";

        public const string Ms_Exiting_Lib_To_Xml = "{0}.ProcessorLibraryToXml: EXITING";

        public const string Ms_GetWordOpenXmlContent = "GetWordOpenXmlContent";

        /// <summary>
        /// Ends with a space and continues with Ms_Lib_Type at 1137, which uses {0}.
        /// </summary>
        public const string Ms_FactoryProcessor_Not_Support = "The FactoryProcessor does not support provided type! ";

        public const string Ms_Lib_Type = "LibraryType=[{0}]";

        /// <summary>
        /// Continues with Ms_Concrete_Class_For_Library at 1141;
        /// Ms_FactoryProcessor_IContentControlConcrete at 1143 continues with
        /// Ms_Concrete_Class_For_Tag at 1145.
        /// </summary>
        public const string Ms_FactoryProcessor_GetConcrete = "FactoryProcessor.GetConcrete: returning ILibraryConcrete ";

        public const string Ms_Concrete_Class_For_Library = "concrete class of type {0} for Library=[{1}] tag=[{1}]";

        public const string Ms_FactoryProcessor_IContentControlConcrete = "FactoryProcessor.GetConcrete: returning IContentControlConcrete ";

        public const string Ms_Concrete_Class_For_Tag = "concrete class of type {0} for tag {1}";

        public const string Ms_Process_Src = "{0}.Process:  Src:{0}   Dest:{1}   Tech:{2}";

        /// <summary>
        /// The pieces here, at 1151 and at 1153 form a question that ends with "Continue?".
        /// </summary>
        public const string Ms_Xml_File_Available = "You must run [Library to XML] so that XML file is available ";

        public const string Ms_Content_Will_Use = "for this process.  If you continue the content will use the ";

        public const string Ms_DefaultCPT_Setting = "defaultCpt setting from App.Config. Continue?";

        public const string Ms_Continue = "CONTINUE?";

        public const string Ms_Removing_IT = "{0}.Process: Removing instructional text paragraphs";

        /// <summary>
        /// Uses items {0} to {2} across several lines, with the middle line indented by two tabs;
        /// Ms_Removed_All_CCs at 1171 has the same layout with {0} and {1}.
        /// </summary>
        public const string Ms_Removed_All_IT = "{0}.Process: Created \r\n {1}\r\n\t\tFROM\r\n {2}\r\n\r\nRemoved all Instructional Text";

        /// <summary>
        /// Uses items {0}, {1} and {2}, so it needs three arguments.
        /// </summary>
        public const string Ms_Header_Suspect = "HEADER SUSPECT: Tag=[{0}]  actual style=[{1}]  Text=[{2}]  ** FIXING **";

        /// <summary>
        /// Ends with a space and continues with Ms_WELVANIX_Control at 1165.
        /// </summary>
        public const string Ms_CreateXmlFromWordCpt = "{0}.CreateXmlFromWordCpt: did not find title [{1}] ";

        public const string Ms_WELVANIX_Control = "in the developer WELVANIX control titles";

        public const string Ms_Should_Have_Data = "CreateXmlFromWordCpt: There should have been data!";

        /// <summary>
        /// Ends with CR LF, so exception text appended after it starts on its own line.
        /// </summary>
        public const string Ms_CreateXmlFromWordCpt_Exception = "CreateXmlFromWordCpt EXCEPTION follows:\r\n";

        public const string Ms_Removed_All_CCs = "Created \r\n {0}\r\n\t\tFROM\r\n {1}\r\n\r\nRemoved all Content Controls";

        public const string Ms_Handler_Custom_Xml_Event = "HandlerCustomXmlEvent -- HANDLED<CustomXmlEvent>:";

        /// <summary>
        /// This and the pieces at 1177 and 1179 form one sentence with only {0}.
        /// </summary>
        public const string Ms_Handling_Processing = "{0}.Process: Handling processing, invoking ";

        public const string Ms_GetFilterInformation = "GetFilterInformation to retrieve filter information so that ";

        public const string Ms_Lib_Tree_Data = "library tree data can be constructed";

        /// <summary>
        /// Ends with "ContentControlBase" and no space, and Ms_Handle_Processing at 1183 begins
        /// with ".Process", so joined they read "ContentControlBase.Process".
        /// </summary>
        public const string Ms_Invoking_Base_Process = "{0}.Process: invoking base.Process() so that ContentControlBase";

        public const string Ms_Handle_Processing = ".Process can handle processing";

        /// <summary>
        /// Continues with Ms_IsAdditionalInputRequired at 1187, which uses {1}.
        /// </summary>
        public const string Ms_Lib_Data_Available = "{0}.Process: Library tree data available.  Processing it ";

        public const string Ms_IsAdditionalInputRequired = "with IsAdditionalInputRequired={1}";

        public const string Ms_Expecting_File = "Process: was expecting file";

        /// <summary>
        /// Continues with Ms_Content_Reference at 1193, which puts {1} on a new, tab-indented line.
        /// </summary>
        public const string Ms_Process_Has_No_Template_Control = "BYPASS: {0}.Process has no Template Control ";

        public const string Ms_Content_Reference = "reference for content \r\n\t[{1}]\r\n";

        public const string Ms_No_Lib_Data = "{0}.Process: No library tree data to process";

        public const string Ms_Processing_Tag = "{0}.Process: processing tag [{1}] ";

        /// <summary>
        /// Continues with Ms_Bypass_CC_Event_Args at 1201, which uses {1}.
        /// </summary>
        public const string Ms_Bypass_HandleLibraryTreeData = "BYPASS: {0}.HandleLibraryTreeData was expecting argument type of ";

        public const string Ms_Bypass_CC_Event_Args = "ContentControlEventArgs, was actually {1} - bypassing logic ";

        public const string Ms_Processing_Not_Found = "Could not find [{0}] for processing!";

        public const string Ms_Aborted = "ABORTED";

        /// <summary>
        /// Each "\\" escape yields a single backslash in the value, so the text shows a path with
        /// backslash separators; it begins with CR LF and continues through Ms_Embedded_File and
        /// Ms_Clipboard, using {0} and {1}.
        /// </summary>
        public const string Ms_Update_Addin_Library = "\r\n*** Update PriteZo.WELVANIX.Office.WordAddIn.Library\\Libraries\\Embedded";

        public const string Ms_Embedded_File = "\r\n[{0}] embedded file with contents of ";

        public const string Ms_Clipboard = "\r\n[{1}] or Clipboard ";

        /// <summary>
        /// Ends with "for " and uses {0}.
        /// </summary>
        public const string Ms_Could_Not_Parse_Xml = "{0}.GetInstructionalData: Could not parse xml data for ";

        /// <summary>
        /// Puts item {0} between line breaks, so multi-line data passed in is shown as its own
        /// block.
        /// </summary>
        public const string Ms_Generate_Word_Document = "XML data used to generate Word document is in clipboard, it follows:\r\n{0}\r\n";

        public const string Ms_Heading3 = "Heading 3";

        public const string Ms_Heading4 = "Heading 4";

        public const string Ms_Heading5 = "Heading 5";

        /// <summary>
        /// A file dialog filter of description and pattern pairs joined by pipes: four pairs in
        /// eight segments. FileDialog.Filter throws ArgumentException on an odd segment count, and
        /// FilterIndex picks a pair counting from 1, so 2 selects the docx pair.
        /// </summary>
        public const string Ms_Files_Filter = "All files (*.*)|*.*|docx files (*.docx)|*.docx|xml files (*.xml)|*.xml|dotx files (*.dotx)|*.dotx";

        public const string Ms_Process_Unpackage = "{0}.Process: Unpackage using facade defaults";

        public const string Ms_ProcessCCDataRequest = "so that its ProcessContentControlDataRequest can be invoked ";

        public const string Ms_Load_Library_List = "(load library list)";

        public const string Ms_Process_Handling = "{0}.Process: handling processing";

        /// <summary>
        /// The escaped \" marks place literal double quotes around the word Process in the value.
        /// </summary>
        public const string Ms_Process_Library_First = "You must \"Process\" the library first!";

        /// <summary>
        /// {2,2} right-aligns item 2 in a field two characters wide: String.Format(Ms_Library_Mgmt,
        /// "A", "B", 7) gives "LibraryMgmt|A:B: 7| ".
        /// </summary>
        public const string Ms_Library_Mgmt = "LibraryMgmt|{0}:{1}:{2,2}| ";

        public const string Ms_DocumentOpenEventHandler = "{0}.DocumentOpenEventHandler: Entered";

        /// <summary>
        /// Ends with "the " and continues with Ms_DocManager_Process at 1241.
        /// </summary>
        public const string Ms_Invoking_DocumentOpenEventHandler = "{0}.DocumentOpenEventHandler: Invoking the ";

        public const string Ms_DocManager_Process = "DocManager.Process() method";

        public const string Ms_Before_Save = "Document before save event";

        public const string Ms_Before_Close = "Document before close event";

        public const string Ms_ShutDown_Event = "Document shutdown event";

        public const string Ms_Initialize_Logger = "{0}.Initialize: Configured logger, path = [{1}]";

        /// <summary>
        /// This text and Ms_Prevent_WELVANIX_Library end with a space, so that concatenated with the
        /// next piece they read as one sentence ending in Ms_Correctly.
        /// </summary>
        public const string Ms_Opened_In_Protected_View = "This document was flagged to be opened in Protected View ";

        public const string Ms_Prevent_WELVANIX_Library = "which may prevent the WELVANIX Library add-in from working ";

        public const string Ms_Correctly = "correctly.";

        public const string Ms_Protected_View_Detected = "PROTECTED VIEW DETECTED";

        public const string Ms_Initialize_WELVANIX_Document = "Initialize: WELVANIX document.Developer Cpt";

        public const string Ms_Initialize_MainUserControl = "{0}.Initialize: calling MainUserControl.Initialize()";

        public const string Ms_Subscribing_MainUserControl = "{0}.Initialize: Subscribing to MainUserControl events they will be handled by {1}";

        /// <summary>
        /// Ends with "for" and no trailing space.
        /// </summary>
        public const string Ms_Handled_ProgressEvent = "Initialize: HANDLED<ProgressEvent>: for";

        public const string Ms_Handled_TreeEvent = "HANDLED<TreeEvent>: {0}.Initialize (NOP)";

        /// <summary>
        /// Ends with a space so a following detail stays a separate word.
        /// </summary>
        public const string Ms_Raise_CC_Before_Content_Update = "Initialize: RAISE ContentControlBeforeContentUpdate ";

        /// <summary>
        /// Continues with Ms_StoreFilterInformation at 1277, which begins with a space and uses
        /// {0}.
        /// </summary>
        public const string Ms_Subscribing_Library_Filter_Event = "{0}.Initialize: Subscribing to LibraryFilterEvent event";

        public const string Ms_StoreFilterInformation = " it will be handled by {0}.StoreFilterInformation()";

        public const string Ms_Init_Creating_Custom_Task_Pane = "{0}.Initialize: Creating custom TaskPane for this document";

        public const string Ms_User_Notification = "User Notification";

        /// <summary>
        /// Ends with a trailing space, unlike the captions around it, so it compares unequal to the
        /// same words without that space.
        /// </summary>
        public const string Ms_Instructional_Text = "Instructional Text ";

        public const string Ms_WELVANIX_Panel = "WELVANIX Panel";

        public const string Ms_HandleVariableEvent = "{0}.HandleVariableEvent: [{1}] tag was not found - aborted navigation";

        /// <summary>
        /// The lines here and at 1291, 1293 and 1295 each end with CR LF and together use items {0}
        /// to {2}, so they build a multi-line message that needs three arguments.
        /// </summary>
        public const string Ms_Document_CC_On_Enter_Exit = "WordDocumentImplementation.ContentControlOnEnterExit: \r\n";

        public const string Ms_Handling_Event_Subscription = "  + handling event subscription for Tag:[{0}] Title:{1}\r\n";

        public const string Ms_Calling_Factory_Processor = "  + calling FactoryProcessor.GetConcrete(args)\r\n";

        public const string Ms_IsOnExit_Parameter = "  + isOnExit parameter = {2}\r\n";

        public const string Ms_CC_Enter = "{0}.ContentControlOnEnter: Bypassing because IsEntering==true";

        /// <summary>
        /// Begins with a period for a name in front and ends with CR LF.
        /// </summary>
        public const string Ms_Store_FilterInformation = ".StoreFilterInformation()\r\n";

        public const string Ms_Process_Event_Not_Support = "{0}.ProcessEvent does not support event argument {1}";

        public const string Ms_Configuring_MainUserControl = "{0}.Initialize: Configuring MainUserControl";

        /// <summary>
        /// This and the members after it drop the Ms_ prefix; code refers to them by these exact
        /// names.
        /// </summary>
        public const string FormattedTextTooltip = "Contains formatted text";

        /// <summary>
        /// The three prefixes all start with "btn" and differ at the fourth character, so no
        /// StartsWith test on one of them also matches another.
        /// </summary>
        public const string ToolStripButtonPrefix = "btnPopOut";

        public const string ToolStripRefreshInstructionalButtonPrefix = "btnRefreshInstructional";

        public const string ToolStripSharePointConnectPrefix = "btnSPStatus";

        /// <summary>
        /// Begins with "tbtn", so StartsWith("btn") is false for it, unlike the three prefixes
        /// above.
        /// </summary>
        public const string btnRefreshLibraries = "tbtnRefreshLibraries";

        /// <summary>
        /// A message whose short title is Ms_EmptyFilter at 1317.
        /// </summary>
        public const string Ms_SetFilter = "Filter is empty,please select library";

        public const string Ms_EmptyFilter = "Empty Filter";
    }
}
