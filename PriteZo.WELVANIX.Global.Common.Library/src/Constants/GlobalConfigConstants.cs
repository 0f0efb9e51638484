using System;

namespace PriteZo.WELVANIX.Global.Common.Library.Constants
{
  /// <summary>
  ///   Defines the configuration constants for the attributes that are entered into ClinicalToolSuite/app.config.
  ///   The constants are used by the <see cref="DefaultAppSettings" /> class.
  /// </summary>
  public class GlobalConfigConstants
  {
    #region Public and internal properties

    /// <summary>
    ///   The instruction files for each document type.
    /// </summary>
    public static readonly string[] InstructionsFiles =
    {
      "CPT.Instructions.xml",
      "SAP.Instructions.xml",
      "CSR.Instructions.xml"
    };

    /// <summary>
    /// Key names looked up in app settings, not role values themselves.
    /// </summary>
    public const string ConfigAuthorizedRoles = "AuthorizedRoles";

    public const string DocumentPropertyFieldName = "DocumentType";

    public const string DocumentPropertyFieldNameValue = "CPT";

    public const string ConfigAuthorizedToSubmitRoles = "AuthorizedSubmitRoles";
    public const string ConfigAuthorizedViewerRoles = "AuthorizedViewerRoles";

    public static string ConfigAppName = "AppName";

    /// <summary>
    ///   Represents the default library key.
    /// </summary>
    public const string ConfigDefaultLibraryKey = "DefaultLibrary";

    /// <summary>
    ///   Represents the config dialog caption for the settings user interface.
    /// </summary>
    public const string ConfigDialogCaption = "DialogCaption";

    /// <summary>
    ///   Represents the config developer tag for the settings user interface.
    /// </summary>
    public const string ConfigDeveloperTag = "DeveloperTag";

    /// <summary>
    ///   Represents the config environment, used to prefix environment-specific settings.
    /// </summary>
    public const string ConfigEnvironment = "Environment";

    /// <summary>
    /// DefaultAppSettings.IsDevelopment lowercases this setting and compares it to "true", so
    /// "True" and "TRUE" both count, and a missing key reads as false.
    /// </summary>
    public const string ConfigIsDevelopment = "IsDevelopment";

    /// <summary>
    ///   Represents the config library location.
    /// </summary>
    public const string ConfigLibraryLocation = "LibraryLocation";

    public const string BuiltInLibraryLocation = "BuiltInLibrary";

    /// <summary>
    ///   Represents the config instruction location.
    /// </summary>
    public const string ConfigInstructionLocation = "InstructionLocation";

    /// <summary>
    ///   Represents the config override app config file.
    /// </summary>
    public const string ConfigOverrideAppConfigFile = "OverrideAppConfigFile";

    /// <summary>
    ///   Represents the config selected library.
    /// </summary>
    public const string ConfigSelectedLibrary = "SelectedLibrary";

    /// <summary>
    ///   Reprsents the config temp folder.
    /// </summary>
    public const string ConfigTempFolder = "TempFolder";

    /// <summary>
    ///   Represents the config text writer filename.
    /// </summary>
    public const string ConfigTextWriterFilename = "TextWriterFilename";

    /// <summary>
    ///   Represents the config URI library.
    /// </summary>
    public const string ConfigUriLibrary = ConfigLibraryLocation;

    /// <summary>
    /// A const may refer to one declared below it; this resolves to "SPLibraryDataFolderPath" at
    /// compile time.
    /// </summary>
    public const string SpConfigUriLibrary = SPLibraryContentFolderLocation;

    public const string SPLibraryContentFolderLocation = "SPLibraryDataFolderPath";

    /// <summary>
    /// Alias of ConfigInstructionLocation, so both names read and write the same
    /// "InstructionLocation" entry.
    /// </summary>
    public const string ConfigInstructionLibrary = ConfigInstructionLocation;

    public const string ConfigSPInstructionLibrary = "SPInstructionalText";

    public const string ConfigEmbeddedUserInstructions = "EmbeddedUserInstructions";

    public const string ConfigSpUserInstructions = "SPUserInstructions";

    /// <summary>
    /// nameof makes the stored key text equal the constant's name, so renaming the constant changes
    /// the key expected in config files.
    /// </summary>
    public const string OldDirectory = nameof(OldDirectory);

    public const string TraceSwitchLevel = nameof(TraceSwitchLevel);

    public const string UseWpfPanel = nameof(UseWpfPanel);

    public const string WelvanixLibrariesZip = "WelvanixLibraries.zip";

    public const string WelvanixLibrariesZipDirectory = "Resources";

    /// <summary>
    /// Folder names end with "/" so a file name can be appended directly, e.g. LibraryData +
    /// "x.xml" gives "LibraryData/x.xml".
    /// </summary>
    public const string LibraryData = "LibraryData/";

    public const string Masters = "Masters/";

    public const string Instructions = "Instructions/";

    public const string RichText = "RichText";

    /// <summary>
    /// Spelled out rather than built from LibraryData and RichText, so keep it in step if either
    /// changes.
    /// </summary>
    public const string LibraryDataRichText = "LibraryData/RichText/";

    /// <summary>
    /// Extensions carry the leading dot, ready to append to a base name.
    /// </summary>
    public const string docx = ".docx";

    public const string EmptySpace = "";

    public const string XML = ".xml";

    public const string htm = ".htm";

    public const string WelvanixLibrariesyml = "WelvanixLibraries.yml";

    #endregion
  }
}
