namespace PriteZo.WELVANIX.Common.Library.Constants
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    ///     Class: CptCommonConstants
    ///     Contains common constants used throughout the CPT Authoring Tool.
    /// </summary>
    public class CptCommonConstants
    {
        public const string Ms_YmlNotExistLog = "{0} file was not found in the WelvanixLibraries.zip file";
        public const string Ms_YmlNotExist = "File does not exist: {0} ";
        public const string Ms_YmlNotValid = "Failed to parse the manifest file. See the log file for details. ";
        public const string Ms_xmlString = "xmlString";
        public const string Ms_objectToSerialize = "objectToSerialize";
        public const string Ms_imgIndex = "imgIndex";
        public const string Ms_ResourceUtility_cs = "ResourceUtility.cs";
        public const string Ms_Larger = "Larger";
        public const string Ms_Medium = "Medium";
        public const string Ms_Smaller = "Smaller";
        public const string Ms_PsAppliedDPIKey = "PsAppliedDPIKey";
        public const string Ms_PsAppliedDPIKeyName = "PsAppliedDPIKeyName";
        public const string Ms_Segoe_UI = "Segoe UI";
        public const string Ms_AppliedDPI = "AppliedDPI";
        public const string Ms_Control_Panel_Desktop_WindowMetrics = @"Control Panel\Desktop\WindowMetrics";
        public const string Ms_Theme = "Theme";
        public const string Ms_PobjApp = "PobjApp";
        public const string Ms___log = "*.log";
        public const string Ms_PsErrorLevel = "PsErrorLevel";
        public const string Ms_PobjMessage = "PobjMessage";
        public const string Ms_PbShowError = "PbShowError";
        public const string Ms_PobjLogLevel = "PobjLogLevel";
        public const string Ms_PsMessage = "PsMessage";
        public const string Ms_PsProcess = "PsProcess";
        public const string Ms_PsArea = "PsArea";
        public const string Ms_PobjLog4Net = "PobjLog4Net";
        public const string Ms__yyyy_MM_dd__log_ = ".yyyy-MM-dd'.log'";
        public const string Ms_PsFileLocation = "PsFileLocation";
        public const string Ms_Global_Office_WordAddIn_Library_Base_ResultBase = "PriteZo.WELVANIX.Office.WordAddIn.Library.Base.ResultBase";
        public const string Ms_ControlXmlResult_cs = "ControlXmlResult.cs";
        public const string Ms_APPDATA = "APPDATA";
        public const string Ms__DOTX = ".DOTX";
        public const string Ms__dotx = ".dotx";
        public const string Ms__Dotx = ".Dotx";
        public const string Ms_Processing_TEMPLATE__default_ = "Processing TEMPLATE (default)";
        public const string Ms_ProcessorTemplate = "ProcessorTemplate";
        public const string Ms_020_010_010_070_020_090 = "020-010-010-070-020-090";
        public const string Ms_ProcessorTemplate_cs = "ProcessorTemplate.cs";
        public const string Ms_Tiled = "~";
        public const string Ms_col = "col";
        public const string Ms_row = "row";
        public const string Ms_Objective_and_Endpoints = "Objective and Endpoints";
        public const string Ms_Update_Synopsis_Table = "Update Synopsis Table";
        public const string Ms___isEmpty___ = "{(isEmpty ? ";
        public const string Ms____Four_Space = ")}  ";
        public const string Ms___Three_Space = " : ";
        public const string Ms__Endpoints = " Endpoints";
        public const string Ms__Objectives = " Objectives";
        public const string Ms_Space = " ";
        public const string Ms_tr = "tr";
        public const string Ms__rels = "_rels";
        public const string Ms_document_xml = "document.xml";
        public const string Ms_Objectives_Estimands_ = "Objectives[Estimands]";
        public const string Ms_ObjectivesEstimands = "ObjectivesEstimands";
        public const string Ms_Objectives_Estimands_Endpoints_ = "Objectives[Estimands/Endpoints]";
        public const string Ms_ObjectivesEndpoints = "ObjectivesEndpoints";
        public const string Ms_Ms_Primary_Secondary_Tertiary = @"PrimaryPrimary.SecondarySecondary.Tertiary/ExploratoryTertiary/Exploratory";
        public const string Ms_Primary_Secondary_Tertiary_Exploratory = "Primary.Secondary.Tertiary/Exploratory";
        public const string Ms_tc = "tc";
        public const string Ms_tbl = "tbl";
        public const string Ms_You_must_select_endpoints_to_insert_in_Synopsis_ = "You must select endpoints to insert in Synopsis!";
        public const string Ms_System_EventArgs = "System.EventArgs";
        public const string Ms_020_010_010_070_020_010 = "020-010-010-070-020-010";
        public const string Ms_LibraryBase_cs = "LibraryBase.cs";
        public const string Ms_filterRow = "filterRow";
        public const string Ms_ContentControlEventArgs = "ContentControlEventArgs";
        public const string Ms_ProcessContentControlDataRequest = "ProcessContentControlDataRequest";
        public const string Ms_Ms_Handle_Library_Tree_Data = "ContentControlBase.HandleLibraryTreeData: virtual method ";
        public const string Ms_020_010_010_070_010_010 = "020-010-010-070-010-010";
        public const string Ms_ContentControlBase_cs = "ContentControlBase.cs";
        public const string Ms_objControl = "objControl";
        public const string Ms_ribbonControl = "ribbonControl";
        public const string Ms_eventArgs = "eventArgs";
        public const string Ms_ObjectivesEndpointsEventArgs_expected_ = "ObjectivesEndpointsEventArgs expected!";
        public const string Ms_CheckBoxEventArgs = "CheckBoxEventArgs";
        public const string Ms__n = "\n";
        public const string Ms_exploratory = "exploratory";
        public const string Ms_tertiary = "tertiary";
        public const string Ms_secondary = "secondary";
        public const string Ms_primary = "primary";
        public const string Ms_DeleteAllContentControlsInTheSelection = "DeleteAllContentControlsInTheSelection";
        public const string Ms_parentContentControlsInTheSelection = "parentContentControlsInTheSelection";
        public const string Ms_contentControlsInTheSelection = "contentControlsInTheSelection";
        public const string Ms_showDeleteVariableDialog = "showDeleteVariableDialog";
        public const string Ms_DeleteControlClearBindings = "DeleteControlClearBindings";
        public const string Ms_dataContentControls = "dataContentControls";
        public const string Ms_CPT_Objective = "CPT:Objective";
        public const string Ms_DeleteAllObjectiveEndpointBindings = "DeleteAllObjectiveEndpointBindings";
        public const string Ms_AddObjective = "AddObjective";
        public const string Ms_urn_cpt_protocol = "urn:cpt:protocol";
        public const string Ms_PrimaryEndpoint = "PrimaryEndpoint";
        public const string Ms_AddEndpoint = "AddEndpoint";
        public const string Ms_CPT_ = "CPT:";
        public const string Ms_ContentControlBindingFailure = "ContentControlBindingFailure";
        public const string Ms_ORPHAN_Endpoints = "ORPHAN:Endpoints";
        public const string Ms_ORPHAN_Objectives = "ORPHAN:Objectives";
        public const string Ms_Orphaned_Variables = "Orphaned Variables";
        public const string Ms__EP__ = "[EP] ";
        public const string Ms__O__ = "[O] ";
        public const string Ms_Linked_Variables = "Linked Variables";
        public const string Ms_Comma = ",";
        public const string Ms_Objectives_and_Endpoints = "Objectives and Endpoints";
        public const string Ms_Tertiary = "Tertiary";
        public const string Ms_Secondary = "Secondary";
        public const string Ms_OnLibraryDataExit = "OnLibraryDataExit";
        public const string Ms_CustomXmlEventArgs = "CustomXmlEventArgs";
        public const string Ms_E_LibraryDataExit = "E:LibraryDataExit";
        public const string Ms_NOP = "NOP";
        public const string Ms_ContentControl = "ContentControl";
        public const string Ms_ObjectivesEndpointsEventArgs = "ObjectivesEndpointsEventArgs";
        public const string Ms_E_Enter = "E:Enter";
        public const string Ms_Variables = "Variables";
        public const string Ms_ActiveDocument = "ActiveDocument";
        public const string Ms_Ns__Namespace_ = "Ns (Namespace)";
        public const string Ms_CustomXmlEventArgs_e = "CustomXmlEventArgs e";
        public const string Ms_CustomXmlManager_cs = "CustomXmlManager.cs";
        public const string Ms__picture = "_picture";
        public const string Ms_document = "document";
        public const string Ms_binaryData = "binaryData";
        public const string Ms_image_png = "image/png";
        public const string Ms_contentType = "contentType";
        public const string Ms_part = "part";
        public const string Ms_GetInstructionalText_tag_ = "GetInstructionalText(tag)";
        public const string Ms_GetInstructionalText_control_ = "GetInstructionalText(control)";
        public const string Ms_GetInstructionalText_controls_ = "GetInstructionalText(controls)";
        public const string Ms_controls = "controls";
        public const string Ms_NOT_SUPPORTED = "NOT SUPPORTED";
        public const string Ms_control = "control";
        public const string Ms_020_020_010_010_040_010 = "020-020-010-010-040-010";
        public const string Ms_ContentControlHelper_cs = "ContentControlHelper.cs";
        public const string Ms__r_n_r_n = "\r\n\r\n";
        public const string Ms_p = "p";
        public const string Ms_Period = ".";
        public const string Ms_Colon = ":";
        public const string Ms__r_n = "\r\n";
        public const string Ms_CPTInstructional = "CPTInstructional";
        public const string Ms_body = "body";
        public const string Ms_tag = "tag";
        public const string Ms_wordOpenXml = "wordOpenXml";
        public const string Ms_020_010_010_050_020 = "020-010-010-050-020";
        public const string Ms_WordParaDataExtension_cs = "WordParaDataExtension.cs";
        public const string Ms__Two_Colon = "::";
        public const string Ms_VariablesExtension = "VariablesExtension";
        public const string Ms_srchFor = "srchFor";
        public const string Ms_textToParse = "textToParse";
        public const string Ms_path = "path";
        public const string Ms_caption = "caption";
        public const string Ms_node = "node";
        public const string Ms_nodes = "nodes";
        public const string Ms_LibraryTreeNodeExtension_cs = "LibraryTreeNodeExtension.cs";
        public const string Ms_dataTable = "dataTable";
        public const string Ms_Boolean = "Boolean";
        public const string Ms_columnToRetrieve = "columnToRetrieve";
        public const string Ms_dataRow = "dataRow";
        public const string Ms_T = "T";
        public const string Ms_contentControlId = "contentControlId";
        public const string Ms_message = "message";
        public const string Ms_isLinked = "isLinked";
        public const string Ms_variableName = "variableName";
        public const string Ms_dataTableToRtn = "dataTableToRtn";
        public const string Ms_DataTableExtension = "DataTableExtension";
        public const string Ms_ConditionIsAlwaysTrueOrFalse = "ConditionIsAlwaysTrueOrFalse";
        public const string Ms_ReSharper = "ReSharper";
        public const string Ms_ORPHAN_ = "ORPHAN:";
        public const string Ms_OrphanControlsWithXml = "OrphanControlsWithXml";
        public const string Ms_variables = "variables";
        public const string Ms_logger = "logger";
        public const string Ms_CustomXMLPartNotFound = "CustomXMLPartNotFound";
        public const string Ms_customXmlPartId = "customXmlPartId";
        public const string Ms_customXmlPart = "customXmlPart";
        public const string Ms_Custom_XML_Part_Not_Found = "Custom XML Part Not Found";
        public const string Ms_xPath = "xPath";
        public const string Ms_CustomXmlPartExtension = "CustomXmlPartExtension";
        public const string Ms_contentControlReference = "contentControlReference";
        public const string Ms_pathRepeatingNode = "pathRepeatingNode";
        public const string Ms_nonRichTextLinkedVariable = "nonRichTextLinkedVariable";
        public const string Ms_contentControls = "contentControls";
        public const string Ms_contentControlReferences = "contentControlReferences";
        public const string Ms_ERROR = "ERROR";
        public const string Ms_Content_Control_Binding_Failure = "Content Control Binding Failure";
        public const string Ms_mappedNode = "mappedNode";
        public const string Ms_variable = "variable";
        public const string Ms_wordDocument = "wordDocument";
        public const string Ms_contentControl = "contentControl";
        public const string Ms_ContentControlExtension = "ContentControlExtension";
        public const string Ms_Bootstrapper = "Bootstrapper";
        public const string Ms_value = "value";
        public const string Ms_GeneratedBy = "GeneratedBy";
        public const string Ms_key = "key";
        public const string Ms_add = "add";
        public const string Ms_appSettings = "appSettings";
        public const string Ms_Configuration = "Configuration";
        public const string Ms__USERPROFILE_ = "%USERPROFILE%";
        public const string Ms_USERPROFILE = "USERPROFILE";
        public const string Ms_020_010_010_050_010 = "020-010-010-050-010";
        public const string Ms_AppSettingsExtension_cs = "AppSettingsExtension.cs";
        public const string Ms_CustomXmlEventArgs_cs = "CustomXmlEventArgs.cs";
        public const string Ms_DateStorageFormat = "DateStorageFormat";
        public const string Ms_DisplayFormat = "DisplayFormat";
        public const string Ms_Choices = "Choices";
        public const string Ms_AllowCarriageReturn = "AllowCarriageReturn";
        public const string Ms_PlaceholderText = "PlaceholderText";
        public const string Ms_ShowPlaceholderText = "ShowPlaceholderText";
        public const string Ms_AllowUserInput = "AllowUserInput";
        public const string Ms_Name = "Name";
        public const string Ms_CustomXMLPartID = "CustomXMLPartID";
        public const string Ms_Variable = "Variable";
        public const string Ms_text = "text";
        public const string Ms_title = "title";
        public const string Ms_id = "id";
        public const string Ms_CptControl = "CptControl";
        public const string Ms_CptControl_cs = "CptControl.cs";
        public const string Ms_System_String = "System.String";
        public const string Ms_ID = "ID";
        public const string Ms_ContentControlReference = "ContentControlReference";
        public const string Ms_WpfMainUserControl = "WpfMainUserControl";
        public const string Ms_System_Windows_Markup_IComponentConnector = "System.Windows.Markup.IComponentConnector";
        public const string Ms_System_Windows_Controls_UserControl = "System.Windows.Controls.UserControl";
        public const string Ms_WpfMainUserControl_xaml_cs = "WpfMainUserControl.xaml.cs";
        public const string Ms_Save_Undo = "Save|Undo";
        public const string Ms_CIT = "CIT";
        public const string Ms_Edit = "Edit";
        public const string Ms_BtnPopOut = "BtnPopOut";
        public const string Ms__Edit_Save_Undo_CIT = ".Edit.Save.Undo.CIT";
        public const string Ms_XpsFilename_IsPopout = "XpsFilename.IsPopout";
        public const string Ms_TlbpFont = "TlbpFont";
        public const string Ms_TbcInstructionalText = "TbcInstructionalText";
        public const string Ms_IsPopout = "IsPopout";
        public const string Ms_XpsFilename = "XpsFilename";
        public const string Ms_DvwInstructionalText = "DvwInstructionalText";
        public const string Ms_Semicolon = ";";
        public const string Ms_width = "width";
        public const string Ms_height = "height";
        public const string Ms_E_TreeNodeDoubleClick = "E:TreeNodeDoubleClick";
        public const string Ms_E_DragEvent = "E:DragEvent";
        public const string Ms_ItemDragEventArgs = "ItemDragEventArgs";
        public const string Ms_HANDLED_LibraryEvent___handled_by_ = "HANDLED<LibraryEvent>: handled by ";
        public const string Ms_eventAggregator = "eventAggregator";
        public const string Ms_MockUserControl = "MockUserControl";
        public const string Ms_T_System_ComponentModel_Component = "T:System.ComponentModel.Component";
        public const string Ms_T_System_ComponentModel_IContainer = "T:System.ComponentModel.IContainer";
        public const string Ms_020_020_010_030_050_010 = "020-020-010-030-050-010";
        public const string Ms_ComponentTestHarnessShell_cs = "ComponentTestHarnessShell.cs";
        public const string Ms_CptStatusControl = "CptStatusControl";
        public const string Ms_CptStatusControl_cs = "CptStatusControl.cs";
        public const string Ms_CptMainUserControl = "CptMainUserControl";
        public const string Ms_020_020_010_030_050_030 = "020-020-010-030-050-030";
        public const string Ms_Ms_IUserControl = "PriteZo.WELVANIX.Office.WordAddIn.Library.Interfaces.IUserControl";
        public const string Ms_System_Windows_Forms_UserControl = "System.Windows.Forms.UserControl";
        public const string Ms_CptMainUserControl_cs = "CptMainUserControl.cs";
        public const string Ms_name = "name";
        public const string Ms_Ms_OnHelpButtonClick = "CptLibraryAuthoringShell.OnHelpButtonClick sender should have been ToolStripButton";
        public const string Ms_CptTemplateUtilityShell = "CptTemplateUtilityShell";
        public const string Ms_DefaultTag = "DefaultTag";
        public const string MsMESSAGEBOX_CAPTION = "WELVANIX Library Authoring Utility";
        public const string MsMESSAGEBOX_CAPTION_TAU = "WELVANIX Template Managment Utility";
        public const string Ms_MIN_OFFICE_VERSION = "MIN_EXPECTED_VERSION";
        public const string Ms_MAX_OFFICE_VERSION = "MAX_EXPECTED_VERSION";
        public const string MsWINWORD_REGISTRY_KEY_NAME = @"Software\Microsoft\Windows\CurrentVersion\App Paths\winword.exe";
        public const string Ms_Word_Application = "Word.Application";
        public const string MsREGISTRY_KEY_NAME_VERSION = "Version";
        public const string Ms_Validation_Message = "Microsoft Office 2013 or later is required to install the WELVANIX Library Authoring Utility.";
        public const string Ms_Validation_Message_TAU = "Microsoft Office 2013 or later is required to install the WELVANIX Template Managment Utility.";
        public const string Ms_020_020_010_030_050_020 = "020-020-010-030-050-020";
        public const string Ms_Ms_IFileInformation = "PriteZo.WELVANIX.Global.Common.Library.Interfaces.IFileInformation";
        public const string Ms_Global_Common_Library_Interfaces_IShell = "PriteZo.WELVANIX.Global.Common.Library.Interfaces.IShell";
        public const string Ms_System_Windows_Forms_Form = "System.Windows.Forms.Form";
        public const string Ms_CptLibraryAuthoringShell_cs = "CptLibraryAuthoringShell.cs";
        public const string Ms_Root = "Root";
        public const string Ms__Table = ":Table";
        public const string Ms_Custom_Tag = "Custom Tag";
        public const string Ms_Available_Content = "Available Content";
        public const string Ms_Default = "Default";
        public const string Ms_GetRemoteDataObjects = "GetRemoteDataObjects";
        public const string Ms_CPT_Endpoints = "CPT:Endpoints";
        public const string Ms_CPT_Objectives = "CPT:Objectives";
        public const string Ms_Bulleted_List_Paragraph = "Bulleted List Paragraph";
        public const string Ms_UpdateSynopsisByRemote = "UpdateSynopsisByRemote";
        public const string Ms_CPT_ObjectivesPrimary = "CPT:ObjectivesPrimary";
        public const string Ms_CleanupTable = "CleanupTable";
        public const string Ms___Three_Period = ")}.";
        public const string Ms__Two_Space = ", ";
        public const string Ms___LobjNextRange_Cells_1__Range_Text_Replace_ = ".{LobjNextRange.Cells[1].Range.Text.Replace(";
        public const string Ms__Primary_Secondary_Tertiary_Exploratory_ = ".Primary.Secondary.Tertiary/Exploratory.";
        public const string Ms_Document_is_Not_found = "Document is Not found";
        public const string Ms_Objectives_and_Endpoints_table_not_found = "Objectives and Endpoints table not found";
        public const string Ms_Content_is_invalid_or_not_available = "Content is invalid or not available";
        public const string Ms_Content_is_not_available = "Content is not available";
        public const string Ms_WriteDataForImport = "WriteDataForImport";
        public const string Ms_OE_Table_Improper = "Objectives and Endpoints table is not in proper format";
        public const string Ms_CPT_O_E = "CPT:O&E";
        public const string Ms_Replace = "Replace";
        public const string Ms_Target_Document_is_not_valid = "Target Document is not valid";
        public const string Ms_Primary = "Primary";
        public const string Ms__r_a = "\r\u0007";
        public const string Ms_a = "\u0007";
        public const string Ms_Endpoints = "Endpoints";
        public const string Ms_Objectives = "Objectives";
        public const string Ms_Oblic = "/";
        public const string Ms__No_data_ = "[No data]";
        public const string Ms_HLTSUBJ1 = "HLTSUBJ1";
        public const string Ms_healthy_volunteer = "healthy_volunteer";
        public const string Ms_CPT_HealthyVolunteer = "CPT:HealthyVolunteer";
        public const string Ms__rObjectives_r_aEndpoints_r_a = "\rObjectives\r\u0007Endpoints\r\u0007";
        public const string Ms_GetDataForExport = "IcmRemoteAddinConnector.GetDataForExport(formattingIncluded, uniqueWordDocumentId) : uniqueWordDocumentId was <NULL>!!";
        public const string Ms_uniqueWordDocumentId = "uniqueWordDocumentId";
        public const string Ms_isFormattingIncluded = "isFormattingIncluded";
        public const string Ms_Data_is_type__UserPreference__setting = "Data is type [UserPreference] setting";
        public const string Ms_preferences = "preferences";
        public const string Ms_123DocTypeValue = "123DocTypeValue";
        public const string Ms_Instructional_Text_Edit_button_visible = "Instructional Text Edit button visible";
        public const string Ms_Ms_ICPTRemoteAddin = "PriteZo.WELVANIX.Common.DataContracts.Utils.ICPTRemoteAddin";
        public const string Ms_Global_Common_Library_Base_ClassBase = "PriteZo.WELVANIX.Global.Common.Library.Base.ClassBase";
        public const string Ms_IcmRemoteAddinConnector_cs = "IcmRemoteAddinConnector.cs";
        public const string Ms_E_LibraryEvent = "E:LibraryEvent";
        public const string Ms_BLL_successfully_processed_data = "BLL successfully processed data";
        public const string Ms_Ms_Default_Library_Event_Handler = "DefaultLibraryBll.LibraryEventHandler: Changing event type to BllDataRecieved (unsubscribe LibraryEvent)";
        public const string Ms_Available = "Available";
        public const string Ms_Received_data_from_the_DAL__r_n = "Received data from the DAL:\r\n";
        public const string Ms_DefaultLibraryBll_LibraryEventHandler___r_n = "DefaultLibraryBll.LibraryEventHandler()\r\n";
        public const string Ms_LibraryEventArgs = "LibraryEventArgs";
        public const string Ms___xml = "*.xml";
        public const string Ms___docx = "*.docx";
        public const string Ms_System_NotImplementedException = "System.NotImplementedException";
        public const string Ms_GetEmbeddedLibraryList = "GetEmbeddedLibraryList";
        public const string Ms_sender = "sender";
        public const string Ms_libraries = "libraries";
        public const string Ms_EmptyString = "";
        public const string Ms_LIB_ = "LIB-";
        public const string Ms__xml = ".xml";
        public const string Ms_xml = "xml";
        public const string Ms_docx = "docx";
        public const string Ms_EventArgs = "EventArgs";
        public const string Ms_e = "e";
        public const string Ms_NotInitialized = "NotInitialized";
        public const string Ms_020_020_010_030_110_030 = "020-020-010-030-110-030";
        public const string Ms_Pritezo_BioPharma_Inc_ = "Example Sciences Ltd.";
        public const string Ms_DefaultLibraryBll_cs = "DefaultLibraryBll.cs";
        /// <summary>
        /// Specifies the document type warning message
        /// </summary>
        public const string DocumentTypeWarningMessage = "The Add-In will not display instructions as we are unable to identify the {0} or it is empty";
        /// <summary>
        /// documetn value warning message
        /// </summary>
        public const string DocumentValueWarningMessage = "The Add-In will not display instructions as {0}.Instructions.xml does not exist.";
        /// <summary>
        /// Specifies the document property warning message
        /// </summary>
        public const string DocumentPropertyWarningMessage = "The Add-In will not display instructions because DocumentType property is not set";
        /// <summary>
        ///Specifies the filename single deleted message
        /// </summary>
        public const string Ms_FileDeletedSingleMessageTitle = "Selected Library Unavailable";
        /// <summary>
        ///Specifies the filename multiple deleted message
        /// </summary>
        public const string Ms_FileDeletedMultipleMessageTitle = "Selected Libraries Unavailable";
        /// <summary>
        /// Specifies the files deleted from shrepoint message
        /// </summary>
        public const string Ms_FilesDeletedFromSP = "The Library has been removed. Please re-select the library.\n{0}";
        /// <summary>
        ///Specifies the file single deleted from library message
        /// </summary>
        public const string Ms_FileDeletedSingleFromLibrary = "The following selected library is not available. Please use WELVANIX Filter Configuration to select from the list of available libraries.\n{0}";
        /// <summary>
        ///Specifies the file multiple deleted from library message
        /// </summary> 
        public const string Ms_FileDeletedMultipleFromLibrary = "The following selected libraries are not available. Open the WELVANIX Filter Configuration window to select from the list of available libraries.\n{0}";
        /// <summary>
        ///Specifies the creating xelement xml files
        /// </summary> 
        public const string Ms_Creating_XElement = "{0}.CreateXElementFromXmlFiles: Creating XElement from contents of ";
        /// <summary>
        ///Specifies the xml files from library
        /// </summary> 
        public const string Ms_Xml_Files = "{1} xml files ({2})";
        /// <summary>
        ///Specifies the file name 
        /// </summary> 
        public const string Ms_FileName = "Filename:";
        /// <summary>
        ///Specifies the file error 
        /// </summary> 
        public const string Ms_File_Error = "File error detected! The file will be removed - please ";
        /// <summary>
        ///Specifies the restart template 
        /// </summary> 
        public const string Ms_Restart_Template = "restart the Template so that it can be regenerated.\r\n\r\n";
        /// <summary>
        ///Specifies the failed validation 
        /// </summary> 
        public const string Ms_Failed_Validation = "FAILED VALIDATION";
        /// <summary>
        ///Specifies the store xelement container 
        /// </summary> 
        public const string Ms_Store_XElement = "{0}.CreateXElementFromXmlFiles: XElement stored in container using ";
        /// <summary>
        ///Specifies the retrieve using container 
        /// </summary> 
        public const string Ms_Retrieve_Using_Container = "name [{1}] => retrieve using Container.Resolve<XElement>({1}).  ";
        /// <summary>
        ///Specifies the stored data follows container 
        /// </summary> 
        public const string Ms_Stored_Data_Size = "Stored data size follows: {2}";
        /// <summary>
        ///Specifies the create xelement container
        /// </summary> 
        public const string Ms_CreateXElementFromXmlFiles = "CreateXElementFromXmlFiles:";
        /// <summary>
        ///Specifies the configuration file 
        /// </summary> 
        public const string Ms_GetFolderLibraryFiles = "{0}.GetFolderLibraryFiles: AppSettings key=[{1}] was not found in App.Config";
        /// <summary>
        ///Specifies the library document
        /// </summary> 
        public const string Ms_GetLibraryDocumentAsync = "{0}.GetLibraryDocumentAsync: args != null";
        /// <summary>
        ///Specifies the event handler 
        /// </summary> 
        public const string Ms_LibraryEventHandler = "HANDLED<LibraryEvent>: handled by {0}.LibraryEventHandler()";
        /// <summary>
        ///Specifies the message not processed
        /// </summary> 
        public const string Ms_Not_Processed = "NOT PROCESSED: {0} is not supported, only ";
        /// <summary>
        ///Specifies the dal data received
        /// </summary> 
        public const string Ms_DalDataReceived = "BllDalEventType.DalDataReceived is processed";
        /// <summary>
        ///Specifies the dal message follows 
        /// </summary> 
        public const string Ms_Dal_Message = " + DAL message: {0}\r\n + Payload:\r\n";
        /// <summary>
        ///Specifies the content control advanced settings
        /// </summary> 
        public const string Ms_UpdateAdvancedSettings = "UpdateAdvancedSettings";
        /// <summary>
        ///Specifies the state of checkbox 
        /// </summary> 
        public const string Ms_CheckBox_State = "Remote add-in updated checkbox state";
        /// <summary>
        ///Specifies the get dataforexport data 
        /// </summary> 
        public const string Ms_GetDataForExport_ObjectiveAndEndpoints = "{0}.GetDataForExport: ObjectiveAndEndpoints ";
        /// <summary>
        ///Specifies the content control message 
        /// </summary>
        public const string Ms_CC_Found = "Content Control should have been found";
        /// <summary>
        ///Specifies the get export data
        /// </summary>
        public const string Ms_Get_Export_Data = "{0}.GetDataForExport({1}, {2})";
        /// <summary>
        ///Specifies the getdataforexport format 
        /// </summary> 
        public const string Ms_GetDataForExport_Filter_String = "{0}.GetDataForExport: Filter String: [{1}]  Return value: [{2}]";
        /// <summary>
        ///Specifies the variable url index
        /// </summary> 
        public const string Ms_VariableName = "VariableName:{0}  URL:{1}  Index:{2}  Returned:[{3}]";
        /// <summary>
        ///Specifies the opening word document
        /// </summary> 
        public const string Ms_Opening_Word_Doc = "Opening word document [{0}]";
        /// <summary>
        ///Specifies the task window 
        /// </summary> 
        public const string Ms_DeactivateTaskPane = "{0}.DeactivateTaskPane: invoked";
        /// <summary>
        ///Specifies the open task pane
        /// </summary> 
        public const string Ms_ActivateTaskPane = "{0}.ActivateTaskPane: invoked";
        /// <summary>
        ///Specifies the instructional text event 
        /// </summary> 
        public const string Ms_HANDLED_InstructionalTextEvent = "HANDLED<InstructionalTextEvent>: handled by {0}.Initialize()";
        /// <summary>
        ///Specifies the rich text legacy
        /// </summary> 
        public const string Ms_RichText = "{0}RichText\\{1}\\";
        /// <summary>
        ///Specifies the cit font size
        /// </summary> 
        public const string Ms_Bigger_Font_Size = "BIGGER: Font size was [{0}] now [{1}]";
        /// <summary>
        ///Specifies the cit font size 
        /// </summary> 
        public const string Ms_Smaller_Font_Size = "SMALLER: Font size was [{0}] now [{1}]";
        /// <summary>
        ///Specifies the cit button
        /// </summary> 
        public const string Ms_Btn_Pop_Out_IT = "btnPopOutCIT";
        /// <summary>
        ///Specifies the content control repeating section
        /// </summary> 
        public const string Ms_DeleteCCBoundToRepeatingSectionNode = "{0}.DeleteContentControlBoundToRepeatingSectionNode";
        /// <summary>
        ///Specifies the bind xml custom xml
        /// </summary>  
        public const string Ms_BindCCToDataXML = "{0}.BindCCToDataXML ";
        /// <summary>
        ///Specifies the enter name string
        /// </summary>  
        public const string Ms_Enter_Name = "{0}.{1}: >> ENTER ";
        /// <summary>
        ///Specifies the remove control title string
        /// </summary> 
        public const string Ms_Removing_Control_With_Title = "{0}.{1} SECTION I  - REMOVING control with the following Title: {2}";
        /// <summary>
        ///Specifies the custom node section two
        /// </summary>
        public const string Ms_GetCustomNode_Section_Two = "{0}.{1}: SECTION II  << GetCustomNode << PartId=[{2}] xPath=[{3}] ";
        public const string Ms_DELETE_XML_BINDING = "{0}.{1}: SECTION III - DELETE XML BINDING -  PartId=[{2}] xPath=[{3}] ";
        /// <summary>
        ///Specifies the date table
        /// </summary>
        public const string Ms_GetDataTable = "{0}.GetDataTable";
        public const string Ms_AddRowToDataTable = "{0}.AddRowToDataTable";
        /// <summary>
        ///Specifies the xml variables
        /// </summary>
        public const string Ms_GetVariables = "{0}.GetVariables - calling GetCustomXMLPart for namespace [{1}] ";
        /// <summary>
        ///Specifies the control mapping
        /// </summary>
        public const string Ms_RemoveControlXmlMapping = "{0}.RemoveControlXmlMapping for [{1}] ({2})";
        public const string Ms_Tag_Not_Supported = "!!!! the tag [{0}] NOT supported in the WELVANIX !!!!";
        /// <summary>
        ///Specifies the cpt instructional text
        /// </summary>
        public const string Ms_GetInstructionalText = "{0}.GetInstructionalText(ContentControls)";
        /// <summary>
        ///Specifies the instructional text event
        /// </summary>
        public const string Ms_Publish_InstructionalTextEvent = "PUBLISH: InstructionalTextEvent for [{0}]";
        /// <summary>
        ///Specifies the get instructional text
        /// </summary>
        public const string Ms_GetIT = "{0}.GetInstructionalText({1})";
        /// <summary>
        ///Specifies the xmlpicture png
        /// </summary>
        public const string Ms_XmlPicture = "{0}XmlPicture.png";
        /// <summary>
        ///Specifies the OnControlEnter name
        /// </summary>
        public const string Ms_Updating_Data_With_Synopsis = "{0}.OnControlEnter: Updating data with synopsis settings";
        /// <summary>
        ///Specifies the OnControlExit name
        /// </summary>
        public const string Ms_OnControlExit = "{0}.OnControlExit: processing [{1}]";
        /// <summary>
        ///Specifies the table contents match
        /// </summary>
        public const string Ms_Table_Contents_Match = "{0}.{1}: Table contents match - no processing required";
        /// <summary>
        ///Specifies the table contents updated
        /// </summary>
        public const string Ms_Table_Contents_Updated = "{0}.{1}: Table contents updated - Processing (KILL AND FILL)";
        /// <summary>
        ///Specifies the Exit Name
        /// </summary>
        public const string Ms_OnExit = "OnExit";
        /// <summary>
        ///Specifies the synopsis section table
        /// </summary>
        public const string Ms_Synopsis_OE_Table_Synchronized = "Synopsis section Objectives and Endpoints table is not synchronized ";
        /// <summary>
        ///Specifies the review and synchroinze message
        /// </summary>
        public const string Ms_Review_And_Synchronize_Tables = "with Section 3. Please review and synchronize tables. ";
        /// <summary>
        ///Specifies the content control and binding
        /// </summary>
        public const string Ms_AddContentControlAndSetBinding = "{0}.AddContentControlAndSetBinding ";
        /// <summary>
        ///Specifies the dialog caption
        /// </summary>
        public const string Ms_DialogCaption = "DialogCaption";
        /// <summary>
        ///Specifies the add content control
        /// </summary>
        public const string Ms_AddContentControlOfBaseType = "{0}.AddContentControlOfBaseType ";
        /// <summary>
        ///Specifies the cc base type
        /// </summary>
        public const string Ms_AddCCOfBaseType = "{0}.AddContentControlOfBaseType: {1}";
        /// <summary>
        ///Specifies the adding endpoint tag
        /// </summary>
        public const string Ms_Adding_Endpoint_For_Tag = "{0}.{1} Adding ENDPOINT for tag [{2}]";
        /// <summary>
        ///Specifies the AddNode for second level linked menu
        /// </summary>
        public const string Ms_AddNodeAndCCForSecondLevelLinkedMenu = "{0}.AddNodeAndContentControlForSecondLevelLinkedMenu {1}";
        public const string Ms_Adding_Objective_For_Tag = "{0}.{1} Adding OBJECTIVE for tag [{2}] ({3})";
        public const string Ms_Table_Structures_Not_Match = "{0}.{1}: TABLE STRUCTURES DO NOT MATCH ";
        /// <summary>
        ///Specifies the exit name
        /// </summary>
        public const string Ms_Exit_Name = "{0}.{1}: << EXIT ";
        /// <summary>
        ///Specifies the adding id to list 
        /// </summary>
        public const string Ms_Adding_Id_To_List = "{0}.{1}: SECTION I - Adding [{2}] Id=[{3}] to list of controls to remove";
        /// <summary>
        ///Specifies the REMOVING controls from list 
        /// </summary>
        public const string Ms_Removing_Controls = "{0}.{1} REMOVING controls with the following IDs : {2}";
        /// <summary>
        ///Specifies the get xml variable
        /// </summary>
        public const string Ms_Getting_Variable = "{0}.{1}: SECTION II - getting variable for [{2}]";
        /// <summary>
        ///Specifies the section three
        /// </summary>
        public const string Ms_Section_Three = "{0}.{1}: SECTION III";
        /// <summary>
        ///Specifies the get custom node
        /// </summary>
        public const string Ms_GetCustomNode_Section_Four = "{0}.{1}: SECTION IV  << GetCustomNode << PartId=[{2}] xPath=[{3}] ";
        /// <summary>
        ///Specifies the remove control custom 
        /// </summary>
        public const string Ms_RemoveControlCustomXmlMapping = "{0}.{1}: SECTION V - invoking RemoveControlCustomXmlMapping with [{2}] [{3}]  ";
        public const string Ms_Delete_Xml_Binding_Section_Four = "{0}.{1}: SECTION XIV - DELETE XML BINDING -  PartId=[{2}] xPath=[{3}] ";
        /// <summary>
        ///Specifies the section fifteen
        /// </summary>
        public const string Ms_Section_Fifteen = "{0}.{1}: SECTION XV ";
        /// <summary>
        ///Specifies the section sixteen
        /// </summary>
        public const string Ms_Section_Sixteen = "{0}.{1}: SECTION XVI ";
        /// <summary>
        ///Specifies the invoking add to table
        /// </summary>
        public const string Ms_Invoking_AddToDataTableIfLastInstance = "{0}.{1}: Section I - Invoking AddToDataTableIfLastInstance for control [{2}]";
        /// <summary>
        ///Specifies the control bindings
        /// </summary>
        public const string Ms_Invoking_DeleteControlClearBindings = "{0}.{1}: SECTION II - Invoking DeleteControlClearBindings";
        public const string Ms_Section_Three_Tag = "{0}.{1}: SECTION III [{1}]";
        public const string Ms_Section_Four_Tag = "{0}.{1}: SECTION IV [{1}]";
        /// <summary>
        ///Specifies the add content control
        /// </summary>
        public const string Ms_Add_CC = "{0}.AddContentControl(document, variable, xpath=[{1}]) ";
        /// <summary>
        ///Specifies the add content control for repeatable node
        /// </summary>
        public const string Ms_AddCCForRepeatableNode = "{0}.AddContentControlForRepeatableNode ";
        /// <summary>
        ///Specifies the add contentcontrol by type
        /// </summary>
        public const string Ms_AddCCByType = "{0}.AddContentControlByType ";
        public const string Ms_AddToDataTableIfLastInstance_Enter = "{0}.AddToDataTableIfLastInstance: >> ENTER";
        /// <summary>
        ///Specifies the content control section one
        /// </summary>
        public const string Ms_AddToDataTableIfLastInstance_Section_One = "{0}.AddToDataTableIfLastInstance: Section I";
        /// <summary>
        ///Specifies the content control section two
        /// </summary>
        public const string Ms_AddToDataTableIfLastInstance_Section_Two = "{0}.AddToDataTableIfLastInstance: Section II";
        /// <summary>
        ///Specifies the content control section three
        /// </summary>
        public const string Ms_AddToDataTableIfLastInstance_Section_Three = "{0}.AddToDataTableIfLastInstance: Section III  [{1}]";
        /// <summary>
        ///Specifies the adding unmanaged control 
        /// </summary>
        public const string Ms_AddToDataTableIfLastInstance_Section_Four_Unmanaged = "{0}.AddToDataTableIfLastInstance: Section IV  adding [{1}] to unmanagedContentControls";
        /// <summary>
        ///Specifies the control section exit
        /// </summary>
        public const string Ms_AddToDataTableIfLastInstance_Exit = "{0}.AddToDataTableIfLastInstance: << EXIT";
        /// <summary>
        ///Specifies the content control section one
        /// </summary>
        public const string Ms_IsLastInstanceOfCC_Section_One = "{0}.IsLastInstanceOfContentControl: Section I [{1}";
        /// <summary>
        ///Specifies the content control section two
        /// </summary>
        public const string Ms_IsLastInstanceOfCC_Section_Two = "{0}.IsLastInstanceOfContentControl: Section II [{1}";
        /// <summary>
        ///Specifies the content control deletion
        /// </summary>
        public const string Ms_ValidateCCForDeletion = "{0}.ValidateContentControlsForDeletion >> ENTER [{1}]";
        /// <summary>
        ///Specifies the section one
        /// </summary>
        public const string Ms_ValidateCCForDeletion_Section_One = "{0}.ValidateContentControlsForDeletion: Section I  [{1}]";
        /// <summary>
        ///Specifies the section two
        /// </summary>
        public const string Ms_ValidateCCForDeletion_Section_Two = "{0}.ValidateContentControlsForDeletion: Section II  [{1}]";
        /// <summary>
        ///Specifies the section three
        /// </summary>
        public const string Ms_ValidateCCForDeletion_Section_Three = "{0}.ValidateContentControlsForDeletion: Section III  [{1}]";
        /// <summary>
        ///Specifies the section four
        /// </summary>
        public const string Ms_ValidateCCForDeletion_Section_Four = "{0}.ValidateContentControlsForDeletion: Section IV  [{1}]";
        /// <summary>
        ///Specifies the exit in deletion
        /// </summary>
        public const string Ms_ValidateCCForDeletion_Exit = "{0}.ValidateContentControlsForDeletion >> EXIT [{1}]";
        /// <summary>
        ///Specifies the updated synopsis
        /// </summary>
        public const string Ms_HandleSynopsisCheckBoxEvent = "{0}.HandleSynopsisCheckBoxEvent: updated synopsis list => [{1}]";
        /// <summary>
        ///Specifies the processing settings
        /// </summary>
        public const string Ms_UpdateDataWithSynopsisSettings = "{0}.UpdateDataWithSynopsisSettings: updating objective/endpoints";
        /// <summary>
        ///Specifies the synopsis endpoints
        /// </summary>
        public const string Ms_Include_Endpoints_In_Synopsis = " list with endpoints to include in synopsis for => [{1}]";
        /// <summary>
        ///Specifies the processing CC
        /// </summary>
        public const string Ms_Tag_Handling_Process = "ContentControlBase.Process: handling Tag [{1}] Title = {2}.  ";
        /// <summary>
        ///Specifies the processing CC
        /// </summary>
        public const string Ms_Calling_ProcessCCDataRequest = "Calling ProcessContentControlDataRequest()";
        /// <summary>
        ///Specifies the content control
        /// </summary>
        public const string Ms_Calling_CC_Process = "ContentControlBase.Process: Calling {1}";
        /// <summary>
        ///Specifies the processing CC
        /// </summary>
        public const string Ms_ShowControlIT = ".ShowControlInstructionalText( control.Tag={2} )";
        /// <summary>
        ///Specifies the processing CC
        /// </summary>
        public const string Ms_ProcessCCOnExit = "ContentControlBase.ProcessContentControlOnExit: the OnExit event ";
        /// <summary>
        ///Specifies the CC processing
        /// </summary>
        public const string Ms_No_Processing_Performing = "is not performing any processing for Title=[{1}] Tag=[{2}]\r\n";
        /// <summary>
        ///Specifies the treeevent
        /// </summary>
        public const string Ms_Raising_TreeEvent = "Raising TreeEvent to clear Custom Tags and Available Content";
        /// <summary>
        ///Specifies the CC Data Request procedure
        /// </summary>
        public const string Ms_ProcessCCDataRequest_Using_Bll = "ContentControlBase.ProcessContentControlDataRequest: using BLL {1}";
        /// <summary>
        ///Specifies the cc event
        /// </summary>
        public const string Ms_Subscribe_CC_Event = " and subscribing to its ContentControlEvent";
        public const string Ms_ProcessCCDataRequest_Retrieving = "ContentControlBase.ProcessContentControlDataRequest: retrieving ";
        public const string Ms_Filter_Info = "filter information so that it can set ContentControlEventArgs";
        /// <summary>
        ///Specifies the filter information 
        /// </summary>
        public const string Ms_Filter_Info_Property = ".FilterInformation property";
        /// <summary>
        ///Specifies the processing CC
        /// </summary>
        public const string Ms_ProcessCCDataRequest_Calling = "ContentControlBase.ProcessContentControlDataRequest: calling {1}";
        /// <summary>
        ///Specifies the processing CC
        /// </summary>
        public const string Ms_ProcessCC_Using_Filter = ".ProcessContentControl() using filter settings [{2}]. Results ";
        /// <summary>
        ///Specifies the cc event handler
        /// </summary>
        public const string Ms_CCDataRequestHandler = "handled by ContentControlBase.ContentControlDataRequestHandler()";
        /// <summary>
        ///Specifies the processing CC Data Request procedure
        /// </summary>
        public const string Ms_ProcessCCDataRequest = "ContentControlBase.ProcessContentControlDataRequest: ";
        /// <summary>
        ///Specifies the invoking tree data
        /// </summary>
        public const string Ms_Invoking_Virtual_Method = "invoking virtual method HandleLibraryTreData with {0}";
        /// <summary>
        ///Specifies the BYPASS of cc
        /// </summary>
        public const string Ms_CCBase_ProcessCCDataRequest = "BYPASS: ContentControlBase.ProcessContentControlDataRequest: ";
        /// <summary>
        ///Specifies the null tree
        /// </summary>
        public const string Ms_Null_LibraryTreeData = "{0}.LibraryTreeData was null - not invoking HandlLibraryTreeData";
        /// <summary>
        ///Specifies the BYPASS of CC
        /// </summary>
        public const string Ms_HandleLibraryTreeData = "BYPASS: {0}.HandleLibraryTreeData was expecting e as ";
        /// <summary>
        ///Specifies the content event
        /// </summary>
        public const string Ms_ContentEventArgs = "ContentEventArgs, was actually {1}";
        /// <summary>
        ///Specifies the TreeEvent
        /// </summary>
        public const string Ms_Rasises_TreeEvent = "raises TreeEvent with {0}.LibraryTreeData";
        /// <summary>
        ///Specifies the cc data request
        /// </summary>
        public const string Ms_CCDataRequestHandler_Recieved = "ContentControlBase.ContentControlDataRequestHandler: received ";
        /// <summary>
        ///Specifies the bll payload 
        /// </summary>
        public const string Ms_Payload_Follows = "message from bll -> [{1}] Payload follows:\r\n";
        /// <summary>
        ///Specifies the content control data request handler
        /// </summary>
        public const string Ms_CCDataReqHandler = "ContentControlDataRequestHandler";
        public const string Ms_UpdateSynopsisTable = "{0}.UpdateSynopsisTable: generating table from ";
        public const string Ms_OE_Table = "Objective/Endpoints table";
        /// <summary>
        ///Specifies the populating range 
        /// </summary>
        public const string Ms_PopulateRangeWithTable = "{0}.PopulateRangeWithTable: Populating range for [{1}]";
        /// <summary>
        ///Specifies the range 
        /// </summary>
        public const string Ms_With_Table = " with table";
        public const string Ms_Handling_Processing = "{0}.Process: handling processing";
        /// <summary>
        ///Specifies the template path
        /// </summary>
        public const string Ms_CPT_Template_Path = "{0}\\Microsoft\\Templates\\CPT";
        /// <summary>
        ///Specifies the template
        /// </summary>
        public const string Ms_Template_Copied = "Template copied to \r\n{0}\r\n\r\nDo you want to open folder?";
        /// <summary>
        ///Specifies the template creation
        /// </summary>
        public const string Ms_Template_Creation = "TEMPLATE CREATION";
        /// <summary>
        ///Specifies the exception while config
        /// </summary>
        public const string Ms_ConfigureLog4Net = "EXCEPTION: Logger.ConfigureLog4Net: {0}{1}";
        /// <summary>
        /// Ms_OfficeCommonKey
        /// </summary>
        public const string Ms_OfficeCommonKey = @"Software\Microsoft\Office\{0:0.0}\Common";
        /// <summary>
        /// Specifies the display name on add-in window
        /// </summary>
        public const string AddinDisplayName = "WELVANIX Intelligent Library Management";
        /// <summary>
        /// Ms_GetContentXmlFile
        /// </summary>
        public const string Ms_GetContentXmlFile = "GetContentXmlFile";
        /// <summary>
        /// Ms_YmlParseException
        /// </summary>
        public const string Ms_YmlParseException = "Failed to parse the manifest file. See the log file for details.{0}";
        /// <summary>
        /// The remote add-in name
        /// </summary>
        public const string MsRemoteAddinName = "PriteZo.WELVANIX.ICM";
  


        /// <summary>
        /// Specifies the column name
        /// </summary>
        public const string ColumnIcon = "Icon";

        /// <summary>
        /// Specifies the column name
        /// </summary>
        public const string ColumnVariableName = "VariableName";

        /// <summary>
        /// Specifies the column DisplayName
        /// </summary>
        public const string ColumnDisplayName = "DisplayName";

        /// <summary>
        /// Specifies the column Type
        /// </summary>
        public const string ColumnType = "Type";

        /// <summary>
        /// Specifies the column Xpath
        /// </summary>
        public const string ColumnXpath = "XPath";

        /// <summary>
        /// Specifies the column Tags
        /// </summary>
        public const string ColumnTags = "Tags";

        /// <summary>
        /// Specifies the column Isactive
        /// </summary>
        public const string ColumnIsactive = "IsActive";

        // Specifies the Description 
        public const string ColumnDescription = "Description";

        // Specifies the AllowCCDeletion
        public const string ColumnAllowCcDeletion = "AllowCCDeletion";

        // Specifies the AllowCCEditing
        public const string ColumnAllowCcEditing = "AllowCCEditing";

        // specifies placeholder text
        public const string ColumnPlaceHolderText = "PlaceHolderText";

        // specifies allowmultiple section
        public const string ColumnAllowMultiple = "AllowMultiple";

        // specifies repeating section name
        public const string ColumnRepeatingSectionName = "RepeatingSectionName";

        // specifies linked with section name
        public const string ColumnLinked = "Linked";

        // specifies linked variable section name
        public const string ColumnLinkedVariable = "LinkedVariable";

        // specifies linked with section name
        public const string ColumnLinkedSectionName = "LinkedSection";

        // column specifies the color of the text
        public const string ColumnDefaultStyle = "DefaultStyle";

        /// <summary>
        /// Specifies the caption of the remove content control command bar button
        /// </summary>
        public const string CommandBarButtonRemoveContentControlCaption = "R&emove Content Control";

        /// <summary>
        /// Specifies the name of tech enabled CPT in config file
        /// </summary>
        public const string ConfigTechEnabledCpt = "TechEnabledCpt";

        /// <summary>
        /// Specifies the name of tech enabled xml file in config file
        /// </summary>
        public const string ConfigTechEnabledCptXml = "TechEnabledCptXml";

        /// <summary>
        /// specifies CptScmIcmLogPath
        /// </summary>
        public const string CptScmIcmLogPath = @"\WELVANIX\Logs\LibraryMgmt\ICM.log";

        /// <summary>
        /// specifies CptScmIcmLibraryLogPath
        /// </summary>
        public const string CptScmIcmLibraryLogPath = @"\WELVANIX\Logs\LibraryMgmt\Library.log";

        /// <summary>
        /// specifies the CptScm icm tag
        /// </summary>
        public const string CptScmIcmTag = "CPT_SCM_ICM";

        /// <summary>
        /// Specifies the message
        /// </summary>
        public const string CreatingWordApp = "Creating Word Application Component (patience is required)";

        /// <summary>
        /// Specifies the html file folder
        /// </summary>
        public const string HtmlFileFolder = "\\\\Html File";

        /// <summary>
        /// Specifies the Busy
        /// </summary>
        public const string CtrlBusy = "Busy";

        /// <summary>
        /// Specifies the Warning
        /// </summary>
        public const string CtrlWarning = "Warning";

        /// <summary>
        /// Specifies the delete column VariableName
        /// </summary>
        public const string DeleteVariableColumnVariableName = "VariableName";

        /// <summary>
        /// Specifies the delete column Linked
        /// </summary>
        public const string DeleteVariableColumnLinked = "Linked";

        /// <summary>
        /// Specifies the delete column Xpath
        /// </summary>
        public const string DeleteVariableColumnXPath = "XPath";

        /// <summary>
        /// Specifies the delete column Message
        /// </summary>
        public const string DeleteVariableColumnMessage = "Message";

        /// <summary>
        /// Specifies the delete column clearContent
        /// </summary>
        public const string DeleteVariableColumnClearContent = "ClearContent";

        /// <summary>
        /// Specifies the delete column ContetControlId
        /// </summary>
        public const string DeleteVariableColumnContentControlid = "ContentControlID";

        /// <summary>
        /// static char colon variable delimiter
        /// </summary>
        public const char DelimiterColon = ':';

        /// <summary>
        /// Specifies the log detail conversion pattern
        /// </summary>
        public const string DetailConversionPattern = "%d [%thread] %level %logger - %message%newline";

        /// <summary>
        /// Specifies failed message
        /// </summary>
        public const string FailedToLog = "Failed to log message: {0}";

        /// <summary>
        /// Specifies filter string
        /// </summary>
        public const string FilterString = "FilterInformation";

        /// <summary>
        /// Specifies the format Place holder text
        /// </summary>
        public const string FormatPlaceholderText = "Enter {0}";

        /// <summary>
        /// Specifies InstructionalText
        /// </summary>
        public const string InstructionalText = "InstructionalText";

        /// <summary>
        /// Specifies the file instructional text
        /// </summary>
        public const string InstructionalTextXml = "CPT Core Backbone ContentTeam.xml";

        /// <summary>
        /// Specifies the instructions xml
        /// </summary>
        public const string InstructionalXml = "Instructions.xml";

        /// <summary>
        /// Specifies LibraryData
        /// </summary>
        public const string LibraryData = "LibraryData";

        /// <summary>
        /// Specifies the logginh fail error message
        /// </summary>
        public const string LoggingFailErrormsg = "Unable to configure logging ";

        /// <summary>
        /// Specifies the max file size
        /// </summary>
        public const int MaxFilesize = 5242880;

        /// <summary>
        /// Specifies the max size rollbacks
        /// </summary>
        public const int MaxSizeRollbackups = 10;

        /// <summary>
        /// Specifies the NamespaceContentControlReferences
        /// </summary>
        public const string NamespaceContentControlReferences = "urn:cpt:ContentControlReferences";

        /// <summary>
        /// Specifies NamespacePrefixNs
        /// </summary>
        public const string NamespacePrefixNs = "ns";

        /// <summary>
        /// Specifies the NamespaceVariables
        /// </summary>
        public const string NamespaceVariables = "urn:cpt:variables";

        /// <summary>
        /// Specifies the ObjectivesEndpointsTable
        /// </summary>
        public const string ObjectivesEndpointsTable = "ObjectivesAndEndpoints";

        /// <summary>
        /// Specifies the ObjectivesEndpointsTableTitle
        /// </summary>
        public const string ObjectivesEndpointsTableTitle = "Objectives and Endpoints Table";

        /// <summary>
        /// Specifies ReplaceNamespacePrefixBy
        /// </summary>
        public const string ReplaceNamespacePrefixBy = "/ns";

        /// <summary>
        /// specifies required
        /// </summary>
        public const string Required = "REQUIRED";

        /// <summary>
        /// Specifies the normal style name
        /// </summary>
        public const string StyleNormal = "Normal";

        /// <summary>
        /// Specifies the data selection for synopsis
        /// </summary>
        public const string SynopsisSelections = "Table Data";

        /// <summary>
        /// variable tag for ribbon Add variable
        /// </summary>
        public const string TagAddVariable = "AddVariable";
        /// <summary>
        /// variable tag for ribbon Manage variable
        /// </summary>
        public const string TagManageVariable = "ManageVariable";
        /// <summary>
        /// variable tag for Delete
        /// </summary>
        public const string TagDeleteVariable = "DeleteVariable";

        /// <summary>
        /// Specifies the tag for the Delete Command bar button 
        /// </summary>
        public const string TagCommandBarButtonDeleteContentControl = "Delete_Content_Control";

        /// <summary>
        /// Specifies the TextNodeBasename
        /// </summary>
        public const string TextNodeBasename = "Text";

        /// <summary>
        /// Specifies the yes
        /// </summary>
        public const string ValueYes = "Yes";

        /// <summary>
        /// Specifies the No
        /// </summary>
        public const string ValueNo = "No";

        /// <summary>
        /// Specifies the Edit button VISIBILITY 
        /// </summary>
        public const string EditButtonVisibilityKey = "EditButtonVisibilityKey";

        
        /// <summary>
        /// Specifies the prompt to update builtin library 
        /// </summary>
        public const string Prompt_to_Update_BuiltIn_Libraries = "Prompt_to_Update_BuiltIn_Libraries";

        public const string ScreenUpdating = "UpdateScreenSetting";

        /// <summary>
        /// Specifies the ICM remote add-in dialog caption
        /// </summary>
        public const string Ms_ICM_Remote_Addin_Dialog_Caption = "WELVANIX Intelligent Content Management";

  
        public const string Ms_GetScreenDisplaySize = "GetScreenDisplaySize";


        public static readonly string[] TemplateHeadersFiles = new[] { "CPT Core Backbone Master.xml", "SAP Core Backbone Master.xml", "CSR Core Backbone Master.xml" };
        public static readonly string[] InstructionsFiles = new[] { "CPT.Instructions.xml", "SAP.Instructions.xml", "CSR.Instructions.xml", "TechnicalTips.docx" };
    }
}
