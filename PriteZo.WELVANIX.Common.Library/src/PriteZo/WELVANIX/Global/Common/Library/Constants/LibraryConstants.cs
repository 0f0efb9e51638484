using PriteZo.WELVANIX.Global.Common.Library.Attributes;

namespace PriteZo.WELVANIX.Global.Common.Library.Constants
{
    /// <summary>
    /// Library Constants used by class
    /// </summary>
   
    [UseCase("020-020-010-030-040-010")]
    public class LibraryConstants
    {
        #region Constants supported by Add-in

        /// <summary>
        /// The leading backslash leaves this relative to some root folder.
        /// </summary>
        public const string CptScmIcmLibraryLogPath = @"\WELVANIX\Logs\LibraryMgmt\Library.log";
        /// <summary>
        /// Config Keys for CPT file
        /// </summary>
        public const string ConfigCptFile = "CPT_FILE:";

        /// <summary>
        /// String value indicating starts with
        /// </summary>
        public const string StartsWith = "STARTS_WITH";

        /// <summary>
        /// Config Setting, Directory for files from selected DataSource
        /// </summary>
        public const string ConfigContentTeamCpt = "ContentTeamCpt";

        /// <summary>
        /// Config Setting, MasterCpt File Name
        /// </summary>
        public const string ConfigMasterCpt = "MasterCpt";

        /// <summary>
        /// Config Setting, Version of the CPT to Retrieve
        /// </summary>
        public const string ConfigVersion = "Version";

        /// <summary>
        /// Directory to store down loaded and un zipped files from selected DataSource
        /// </summary>
        public const string ConfigTempFolder = "TempFolder";

        /// <summary>
        /// Config Settings, Directory, where template files are stored specific to CPT
        /// </summary>
        public const string ConfigCptTemplateFolder = "CptTemplateFolder";

        /// <summary>
        /// Valid value for ViewFromDataSource, when value is File System folder
        /// </summary>
        public const string ConfigDataSourceFolder = "FOLDER";

        /// <summary>
        /// Valid value for ViewFromDataSource, when value is SQL Server
        /// </summary>
        public const string ConfigDataSourceSql = "SQL";

        /// <summary>
        /// Valid value for ViewFromDataSource, when value is SharePoint
        /// </summary>
        public const string ConfigDataSourceSharepoint = "SHAREPOINT";

        /// <summary>
        /// Config Setting, Shared point url
        /// </summary>
        public const string ConfigUriSharepoint = "SharePointUrl";

        /// <summary>
        /// Config Setting, SQL Server database connection string
        /// </summary>
        public const string ConfigConnectionString = "ConnectionString";

        /// <summary>
        /// Suffix indicating content control mapped to updatable content
        /// </summary>
        public const string SuffixContent = ":C";

        /// <summary>
        /// Suffix indicating content control mapped to instructional text
        /// </summary>
        public const string SuffixInstructionalText = "IT";

        /// <summary>
        /// Customer specific tag, requiring special handling
        /// </summary>
        public const string BenefitRisk = "BenefitRisk";

        /// <summary>
        /// Customer specific tag, requiring special handling
        /// </summary>
        public const string TreatmentArms = "TreatmentArms";

        public const string TextWriterFilename = "TextWriterFilename";

        /// <summary>
        /// Customer specific tag, requiring special handling
        /// </summary>
        public const string LiverChemistry = "LiverChemistry";

        /// <summary>
        /// Values are consts, so callers compile them in; after a change, every dependent assembly
        /// must be rebuilt.
        /// </summary>
        public const string MedicalDevices = "MedicalDevices";

        /// <summary>
        /// Customer specific tag, requiring special handling
        /// </summary>
        public const string ObjectiveEndpoints = "ObjectivesEndpoints";

        /// <summary>
        /// Config Setting, specific to Document Properties with value has Participant Type
        /// </summary>
        public const string ParticipantType = "Participant Type";

        /// <summary>
        /// Config Setting, specific to Document Properties with value having Therapeutic Area
        /// </summary>
        public const string TherapeuticArea = "Therapeutic Area";

        /// <summary>
        /// Custom xml element for the structured row
        /// </summary>
        public const string ElementRow = "row";

        /// <summary>
        /// Tag of the CCs for library, supported by AddIn to drive Synopsis
        /// </summary>
        public const string TagSupportedByAddIn = "Synopsis";
        #endregion

        /// <summary>
        /// These are mutable static fields, not consts, so any caller can change them at run time.
        /// </summary>
        public static string Ltu = "Library Template Utility";
        public static string Lat = "Library Authoring Tool";
        public static string Lma = "Library Management Add-in";
    }

}
