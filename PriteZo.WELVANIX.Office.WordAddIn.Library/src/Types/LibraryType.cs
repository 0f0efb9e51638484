using PriteZo.WELVANIX.Global.Common.Library.Attributes;

namespace PriteZo.WELVANIX.Office.WordAddIn.Library.Types
{
    /// <summary>
    ///     Enumeration of Library Document Types
    /// </summary>
    [UseCase("020-020-010-030-180-060")]
    public enum LibraryType
    {
        /// <summary>
        /// Default of LibraryEventArgs.LibraryType when no type is passed.
        /// </summary>
        NotDefined = 0,
        Template = 1,
        Library = 2,
        DataAvailable = 3,
        WordDocument = 4,
        InstructionalText = 5,
        LibraryTable = 6,
        /// <summary>
        /// Values are explicit; keep existing numbers when adding members.
        /// </summary>
        CompanyLibrary = 7,
        UserCpt = 8,
        // FactoryProcessor (003) switches on the first name of each line; AppClickHandler and the
        // library-to-XML callers send the other names with the tag that case handles.
        WELVANIXConfiguration = 9, Cpt = WELVANIXConfiguration,
        ContentTeamLibrary = 10, LibraryXmlFile = ContentTeamLibrary, TechnologyEnabled = ContentTeamLibrary, Docx = ContentTeamLibrary,
        WorkflowManifest = 11, LibraryTableXmlFile = WorkflowManifest,
        CoreLibraries = 12, Customer = CoreLibraries,
        General = 13, Undefined = General,
        UserWorkspaces = 14, CreateUserCpt = UserWorkspaces,
        // Published by ContentControlBase (011) with the library names; the presenters read it as
        // Payload or LibraryManager.
        FilterData = 15, Payload = FilterData, LibraryManager = FilterData,
        TECH_ENABLED_XML = 16,
        Local = 17,
        Aggregate = 18,
        PrepareCTTeamCPT = 19
    }
}
